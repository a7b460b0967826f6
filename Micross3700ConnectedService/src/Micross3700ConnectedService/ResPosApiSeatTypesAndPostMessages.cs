namespace Micross3700ConnectedService {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ResPosAPI_CheckSummaryWithSeats", Namespace="http://schemas.micros.com/RESPOS")]
    public class ResPosAPI_CheckSummaryWithSeats {
        
        private int CheckSeqField;
        
        private int CheckNumField;
        
        private int CheckEmployeeObjectNumField;
        
        private int CheckRevenueCenterObjectNumField;
        
        private int CheckLastWorkstationOwnerField;
        
        private int CheckCurrentlyOpenOnWorkstationField;
        
        private int CheckTableObjectNumField;
        
        private short CheckTableGroupField;
        
        private short CheckOrderTypeField;
        
        private string CheckIDField;
        
        private string CheckTotalDueField;
        
        private string CheckTotalPaymentField;
        
        private System.DateTime CheckLastServiceTimeField;
        
        private System.DateTime CheckOpenTimeField;
        
        private System.DateTime CheckAutoFireTimeField;
        
        private short CheckInTrainingField;
        
        private short CheckInsufficientBeverageField;
        
        private short CheckTransferedToDriverField;
        
        private short CheckIsDelayedOrderField;
        
        private short CheckIsFutureOrderField;
        
        private short CheckIsClosedField;
        
        private ResPosAPI_SeatSummary[] SeatsField;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int CheckSeq {
            get {
                return this.CheckSeqField;
            }
            set {
                this.CheckSeqField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=1)]
        public int CheckNum {
            get {
                return this.CheckNumField;
            }
            set {
                this.CheckNumField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=2)]
        public int CheckEmployeeObjectNum {
            get {
                return this.CheckEmployeeObjectNumField;
            }
            set {
                this.CheckEmployeeObjectNumField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=3)]
        public int CheckRevenueCenterObjectNum {
            get {
                return this.CheckRevenueCenterObjectNumField;
            }
            set {
                this.CheckRevenueCenterObjectNumField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=4)]
        public int CheckLastWorkstationOwner {
            get {
                return this.CheckLastWorkstationOwnerField;
            }
            set {
                this.CheckLastWorkstationOwnerField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=5)]
        public int CheckCurrentlyOpenOnWorkstation {
            get {
                return this.CheckCurrentlyOpenOnWorkstationField;
            }
            set {
                this.CheckCurrentlyOpenOnWorkstationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=6)]
        public int CheckTableObjectNum {
            get {
                return this.CheckTableObjectNumField;
            }
            set {
                this.CheckTableObjectNumField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=7)]
        public short CheckTableGroup {
            get {
                return this.CheckTableGroupField;
            }
            set {
                this.CheckTableGroupField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=8)]
        public short CheckOrderType {
            get {
                return this.CheckOrderTypeField;
            }
            set {
                this.CheckOrderTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
        public string CheckID {
            get {
                return this.CheckIDField;
            }
            set {
                this.CheckIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=10)]
        public string CheckTotalDue {
            get {
                return this.CheckTotalDueField;
            }
            set {
                this.CheckTotalDueField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=11)]
        public string CheckTotalPayment {
            get {
                return this.CheckTotalPaymentField;
            }
            set {
                this.CheckTotalPaymentField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=12)]
        public System.DateTime CheckLastServiceTime {
            get {
                return this.CheckLastServiceTimeField;
            }
            set {
                this.CheckLastServiceTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=13)]
        public System.DateTime CheckOpenTime {
            get {
                return this.CheckOpenTimeField;
            }
            set {
                this.CheckOpenTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=14)]
        public System.DateTime CheckAutoFireTime {
            get {
                return this.CheckAutoFireTimeField;
            }
            set {
                this.CheckAutoFireTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=15)]
        public short CheckInTraining {
            get {
                return this.CheckInTrainingField;
            }
            set {
                this.CheckInTrainingField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=16)]
        public short CheckInsufficientBeverage {
            get {
                return this.CheckInsufficientBeverageField;
            }
            set {
                this.CheckInsufficientBeverageField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=17)]
        public short CheckTransferedToDriver {
            get {
                return this.CheckTransferedToDriverField;
            }
            set {
                this.CheckTransferedToDriverField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=18)]
        public short CheckIsDelayedOrder {
            get {
                return this.CheckIsDelayedOrderField;
            }
            set {
                this.CheckIsDelayedOrderField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=19)]
        public short CheckIsFutureOrder {
            get {
                return this.CheckIsFutureOrderField;
            }
            set {
                this.CheckIsFutureOrderField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=20)]
        public short CheckIsClosed {
            get {
                return this.CheckIsClosedField;
            }
            set {
                this.CheckIsClosedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=21)]
        public ResPosAPI_SeatSummary[] Seats {
            get {
                return this.SeatsField;
            }
            set {
                this.SeatsField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ResPosAPI_SeatSummary", Namespace="http://schemas.micros.com/RESPOS")]
    public class ResPosAPI_SeatSummary {
        
        private int SeatNumField;
        
        private ResPosAPI_TotalsResponse SeatTotalsField;
        
        private string SeatTotalPaymentField;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int SeatNum {
            get {
                return this.SeatNumField;
            }
            set {
                this.SeatNumField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false)]
        public ResPosAPI_TotalsResponse SeatTotals {
            get {
                return this.SeatTotalsField;
            }
            set {
                this.SeatTotalsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string SeatTotalPayment {
            get {
                return this.SeatTotalPaymentField;
            }
            set {
                this.SeatTotalPaymentField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ResPosAPI_SeatPayment", Namespace="http://schemas.micros.com/RESPOS")]
    public class ResPosAPI_SeatPayment {
        
        private int SeatNumField;
        
        private ResPosAPI_TmedDetailItemEx[] pSeatPaymentsField;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int SeatNum {
            get {
                return this.SeatNumField;
            }
            set {
                this.SeatNumField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public ResPosAPI_TmedDetailItemEx[] pSeatPayments {
            get {
                return this.pSeatPaymentsField;
            }
            set {
                this.pSeatPaymentsField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ResPosAPI_SeatTmedVoucher", Namespace="http://schemas.micros.com/RESPOS")]
    public class ResPosAPI_SeatTmedVoucher {
        
        private int SeatNumField;
        
        private ArrayOfString ppVoucherOutputField;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int SeatNum {
            get {
                return this.SeatNumField;
            }
            set {
                this.SeatNumField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public ArrayOfString ppVoucherOutput {
            get {
                return this.ppVoucherOutputField;
            }
            set {
                this.ppVoucherOutputField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ResPosApi_GiftCardItemDef", Namespace="http://schemas.micros.com/RESPOS")]
    public class ResPosApi_GiftCardItemDef {
        
        private int numField;
        
        private ResPosAPI_EDtlType dtlTypeField;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int num {
            get {
                return this.numField;
            }
            set {
                this.numField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=1)]
        public ResPosAPI_EDtlType dtlType {
            get {
                return this.dtlTypeField;
            }
            set {
                this.dtlTypeField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ResPosAPI_GiftCardItem", Namespace="http://schemas.micros.com/RESPOS")]
    public class ResPosAPI_GiftCardItem {
        
        private ResPosApi_GiftCardItemDef itemDefField;
        
        private int dtlIdField;
        
        private short isVoidField;
        
        private string amountField;
        
        private string accountField;
        
        private string voucherField;
        
        private int actionField;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false)]
        public ResPosApi_GiftCardItemDef itemDef {
            get {
                return this.itemDefField;
            }
            set {
                this.itemDefField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=1)]
        public int dtlId {
            get {
                return this.dtlIdField;
            }
            set {
                this.dtlIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=2)]
        public short isVoid {
            get {
                return this.isVoidField;
            }
            set {
                this.isVoidField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string amount {
            get {
                return this.amountField;
            }
            set {
                this.amountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string account {
            get {
                return this.accountField;
            }
            set {
                this.accountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string voucher {
            get {
                return this.voucherField;
            }
            set {
                this.voucherField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=6)]
        public int action {
            get {
                return this.actionField;
            }
            set {
                this.actionField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ResPosAPI_ActivityStatus", Namespace="http://schemas.micros.com/RESPOS")]
    public class ResPosAPI_ActivityStatus {
        
        private EActivityStatusType activity_typeField;
        
        private string originField;
        
        private string StatusField;
        
        private System.DateTime status_change_tmField;
        
        private short expire_secondsField;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public EActivityStatusType activity_type {
            get {
                return this.activity_typeField;
            }
            set {
                this.activity_typeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string origin {
            get {
                return this.originField;
            }
            set {
                this.originField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string Status {
            get {
                return this.StatusField;
            }
            set {
                this.StatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=3)]
        public System.DateTime status_change_tm {
            get {
                return this.status_change_tmField;
            }
            set {
                this.status_change_tmField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=4)]
        public short expire_seconds {
            get {
                return this.expire_secondsField;
            }
            set {
                this.expire_secondsField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class CalculateTransactionTotalsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="CalculateTransactionTotals", Namespace="http://schemas.micros.com/RESPOS", Order=0)]
        public Micross3700ConnectedService.CalculateTransactionTotalsRequestBody Body;
        
        public CalculateTransactionTotalsRequest() {
        }
        
        public CalculateTransactionTotalsRequest(Micross3700ConnectedService.CalculateTransactionTotalsRequestBody Body) {
            this.Body = Body;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.micros.com/RESPOS")]
    public class CalculateTransactionTotalsRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public ResPosAPI_MenuItem[] ppMenuItems;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public ResPosAPI_ComboMeal[] ppComboMeals;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public ResPosAPI_SvcCharge pSvcCharge;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public ResPosAPI_Discount pSubtotalDiscount;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public int revenueCenter;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public short orderType;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=6)]
        public int employeeNumber;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public ResPosAPI_TotalsResponse pTotalsResponse;
        
        public CalculateTransactionTotalsRequestBody() {
        }
        
        public CalculateTransactionTotalsRequestBody(ResPosAPI_MenuItem[] ppMenuItems, ResPosAPI_ComboMeal[] ppComboMeals, ResPosAPI_SvcCharge pSvcCharge, ResPosAPI_Discount pSubtotalDiscount, int revenueCenter, short orderType, int employeeNumber, ResPosAPI_TotalsResponse pTotalsResponse) {
            this.ppMenuItems = ppMenuItems;
            this.ppComboMeals = ppComboMeals;
            this.pSvcCharge = pSvcCharge;
            this.pSubtotalDiscount = pSubtotalDiscount;
            this.revenueCenter = revenueCenter;
            this.orderType = orderType;
            this.employeeNumber = employeeNumber;
            this.pTotalsResponse = pTotalsResponse;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class CalculateTransactionTotalsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="CalculateTransactionTotalsResponse", Namespace="http://schemas.micros.com/RESPOS", Order=0)]
        public Micross3700ConnectedService.CalculateTransactionTotalsResponseBody Body;
        
        public CalculateTransactionTotalsResponse() {
        }
        
        public CalculateTransactionTotalsResponse(Micross3700ConnectedService.CalculateTransactionTotalsResponseBody Body) {
            this.Body = Body;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.micros.com/RESPOS")]
    public class CalculateTransactionTotalsResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public ResPosAPI_MenuItem[] ppMenuItems;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public ResPosAPI_ComboMeal[] ppComboMeals;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public ResPosAPI_SvcCharge pSvcCharge;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public ResPosAPI_Discount pSubtotalDiscount;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public ResPosAPI_TotalsResponse pTotalsResponse;
        
        public CalculateTransactionTotalsResponseBody() {
        }
        
        public CalculateTransactionTotalsResponseBody(ResPosAPI_MenuItem[] ppMenuItems, ResPosAPI_ComboMeal[] ppComboMeals, ResPosAPI_SvcCharge pSvcCharge, ResPosAPI_Discount pSubtotalDiscount, ResPosAPI_TotalsResponse pTotalsResponse) {
            this.ppMenuItems = ppMenuItems;
            this.ppComboMeals = ppComboMeals;
            this.pSvcCharge = pSvcCharge;
            this.pSubtotalDiscount = pSubtotalDiscount;
            this.pTotalsResponse = pTotalsResponse;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class PostTransactionRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="PostTransaction", Namespace="http://schemas.micros.com/RESPOS", Order=0)]
        public Micross3700ConnectedService.PostTransactionRequestBody Body;
        
        public PostTransactionRequest() {
        }
        
        public PostTransactionRequest(Micross3700ConnectedService.PostTransactionRequestBody Body) {
            this.Body = Body;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.micros.com/RESPOS")]
    public class PostTransactionRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public ResPosAPI_GuestCheck pGuestCheck;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public ResPosAPI_MenuItem[] ppMenuItems;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public ResPosAPI_ComboMeal[] ppComboMeals;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public ResPosAPI_SvcCharge pServiceChg;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public ResPosAPI_Discount pSubTotalDiscount;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public ResPosAPI_TmedDetailItem pTmedDetail;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public ResPosAPI_TotalsResponse pTotalsResponse;
        
        public PostTransactionRequestBody() {
        }
        
        public PostTransactionRequestBody(ResPosAPI_GuestCheck pGuestCheck, ResPosAPI_MenuItem[] ppMenuItems, ResPosAPI_ComboMeal[] ppComboMeals, ResPosAPI_SvcCharge pServiceChg, ResPosAPI_Discount pSubTotalDiscount, ResPosAPI_TmedDetailItem pTmedDetail, ResPosAPI_TotalsResponse pTotalsResponse) {
            this.pGuestCheck = pGuestCheck;
            this.ppMenuItems = ppMenuItems;
            this.ppComboMeals = ppComboMeals;
            this.pServiceChg = pServiceChg;
            this.pSubTotalDiscount = pSubTotalDiscount;
            this.pTmedDetail = pTmedDetail;
            this.pTotalsResponse = pTotalsResponse;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class PostTransactionResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="PostTransactionResponse", Namespace="http://schemas.micros.com/RESPOS", Order=0)]
        public Micross3700ConnectedService.PostTransactionResponseBody Body;
        
        public PostTransactionResponse() {
        }
        
        public PostTransactionResponse(Micross3700ConnectedService.PostTransactionResponseBody Body) {
            this.Body = Body;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.micros.com/RESPOS")]
    public class PostTransactionResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public ResPosAPI_GuestCheck pGuestCheck;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public ResPosAPI_MenuItem[] ppMenuItems;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public ResPosAPI_ComboMeal[] ppComboMeals;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public ResPosAPI_SvcCharge pServiceChg;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public ResPosAPI_Discount pSubTotalDiscount;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public ResPosAPI_TmedDetailItem pTmedDetail;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public ResPosAPI_TotalsResponse pTotalsResponse;
        
        public PostTransactionResponseBody() {
        }
        
        public PostTransactionResponseBody(ResPosAPI_GuestCheck pGuestCheck, ResPosAPI_MenuItem[] ppMenuItems, ResPosAPI_ComboMeal[] ppComboMeals, ResPosAPI_SvcCharge pServiceChg, ResPosAPI_Discount pSubTotalDiscount, ResPosAPI_TmedDetailItem pTmedDetail, ResPosAPI_TotalsResponse pTotalsResponse) {
            this.pGuestCheck = pGuestCheck;
            this.ppMenuItems = ppMenuItems;
            this.ppComboMeals = ppComboMeals;
            this.pServiceChg = pServiceChg;
            this.pSubTotalDiscount = pSubTotalDiscount;
            this.pTmedDetail = pTmedDetail;
            this.pTotalsResponse = pTotalsResponse;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class PostTransactionExRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="PostTransactionEx", Namespace="http://schemas.micros.com/RESPOS", Order=0)]
        public Micross3700ConnectedService.PostTransactionExRequestBody Body;
        
        public PostTransactionExRequest() {
        }
        
        public PostTransactionExRequest(Micross3700ConnectedService.PostTransactionExRequestBody Body) {
            this.Body = Body;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.micros.com/RESPOS")]
    public class PostTransactionExRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public ResPosAPI_GuestCheck pGuestCheck;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public ResPosAPI_MenuItem[] ppMenuItems;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public ResPosAPI_ComboMeal[] ppComboMeals;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public ResPosAPI_SvcCharge pServiceChg;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public ResPosAPI_Discount pSubTotalDiscount;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public ResPosAPI_TmedDetailItemEx pTmedDetail;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public ResPosAPI_TotalsResponse pTotalsResponse;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public ArrayOfString ppCheckPrintLines;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        public ArrayOfString ppVoucherOutput;
        
        public PostTransactionExRequestBody() {
        }
        
        public PostTransactionExRequestBody(ResPosAPI_GuestCheck pGuestCheck, ResPosAPI_MenuItem[] ppMenuItems, ResPosAPI_ComboMeal[] ppComboMeals, ResPosAPI_SvcCharge pServiceChg, ResPosAPI_Discount pSubTotalDiscount, ResPosAPI_TmedDetailItemEx pTmedDetail, ResPosAPI_TotalsResponse pTotalsResponse, ArrayOfString ppCheckPrintLines, ArrayOfString ppVoucherOutput) {
            this.pGuestCheck = pGuestCheck;
            this.ppMenuItems = ppMenuItems;
            this.ppComboMeals = ppComboMeals;
            this.pServiceChg = pServiceChg;
            this.pSubTotalDiscount = pSubTotalDiscount;
            this.pTmedDetail = pTmedDetail;
            this.pTotalsResponse = pTotalsResponse;
            this.ppCheckPrintLines = ppCheckPrintLines;
            this.ppVoucherOutput = ppVoucherOutput;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class PostTransactionExResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="PostTransactionExResponse", Namespace="http://schemas.micros.com/RESPOS", Order=0)]
        public Micross3700ConnectedService.PostTransactionExResponseBody Body;
        
        public PostTransactionExResponse() {
        }
        
        public PostTransactionExResponse(Micross3700ConnectedService.PostTransactionExResponseBody Body) {
            this.Body = Body;
        }
    }
}
