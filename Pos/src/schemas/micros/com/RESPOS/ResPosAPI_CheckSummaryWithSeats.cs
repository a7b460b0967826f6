namespace schemas.micros.com.RESPOS {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ResPosAPI_CheckSummaryWithSeats", Namespace="http://schemas.micros.com/RESPOS")]
    public class ResPosAPI_CheckSummaryWithSeats : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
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
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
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
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ServiceModel.ServiceContractAttribute(Namespace="http://schemas.micros.com/RESPOS", ConfigurationName="ResPosApiWebServiceSoap")]
public interface ResPosApiWebServiceSoap
{
	[System.ServiceModel.OperationContractAttribute(Action="http://schemas.micros.com/RESPOS/CalculateTransactionTotals", ReplyAction="*")]
	CalculateTransactionTotalsResponse CalculateTransactionTotals(CalculateTransactionTotalsRequest request);
	
	[System.ServiceModel.OperationContractAttribute(Action="http://schemas.micros.com/RESPOS/CalculateTransactionTotals", ReplyAction="*")]
	System.Threading.Tasks.Task<CalculateTransactionTotalsResponse> CalculateTransactionTotalsAsync(CalculateTransactionTotalsRequest request);
	
	[System.ServiceModel.OperationContractAttribute(Action="http://schemas.micros.com/RESPOS/PostTransaction", ReplyAction="*")]
	PostTransactionResponse PostTransaction(PostTransactionRequest request);
	
	[System.ServiceModel.OperationContractAttribute(Action="http://schemas.micros.com/RESPOS/PostTransaction", ReplyAction="*")]
	System.Threading.Tasks.Task<PostTransactionResponse> PostTransactionAsync(PostTransactionRequest request);
	
	[System.ServiceModel.OperationContractAttribute(Action="http://schemas.micros.com/RESPOS/PostTransactionEx", ReplyAction="*")]
	PostTransactionExResponse PostTransactionEx(PostTransactionExRequest request);
	
	[System.ServiceModel.OperationContractAttribute(Action="http://schemas.micros.com/RESPOS/PostTransactionEx", ReplyAction="*")]
	System.Threading.Tasks.Task<PostTransactionExResponse> PostTransactionExAsync(PostTransactionExRequest request);
	
	[System.ServiceModel.OperationContractAttribute(Action="http://schemas.micros.com/RESPOS/AddToExistingCheck", ReplyAction="*")]
	AddToExistingCheckResponse AddToExistingCheck(AddToExistingCheckRequest request);
	
	[System.ServiceModel.OperationContractAttribute(Action="http://schemas.micros.com/RESPOS/AddToExistingCheck", ReplyAction="*")]
	System.Threading.Tasks.Task<AddToExistingCheckResponse> AddToExistingCheckAsync(AddToExistingCheckRequest request);
	
	[System.ServiceModel.OperationContractAttribute(Action="http://schemas.micros.com/RESPOS/AddToExistingCheckEx", ReplyAction="*")]
	AddToExistingCheckExResponse AddToExistingCheckEx(AddToExistingCheckExRequest request);
	
	[System.ServiceModel.OperationContractAttribute(Action="http://schemas.micros.com/RESPOS/AddToExistingCheckEx", ReplyAction="*")]
	System.Threading.Tasks.Task<AddToExistingCheckExResponse> AddToExistingCheckExAsync(AddToExistingCheckExRequest request);
	
	[System.ServiceModel.OperationContractAttribute(Action="http://schemas.micros.com/RESPOS/VoidTransaction", ReplyAction="*")]
	VoidTransactionResponse VoidTransaction(VoidTransactionRequest request);
	
	[System.ServiceModel.OperationContractAttribute(Action="http://schemas.micros.com/RESPOS/VoidTransaction", ReplyAction="*")]
	System.Threading.Tasks.Task<VoidTransactionResponse> VoidTransactionAsync(VoidTransactionRequest request);
	
	[System.ServiceModel.OperationContractAttribute(Action="http://schemas.micros.com/RESPOS/CheckPrintJobStatus", ReplyAction="*")]
	CheckPrintJobStatusResponse CheckPrintJobStatus(CheckPrintJobStatusRequest request);
	
	[System.ServiceModel.OperationContractAttribute(Action="http://schemas.micros.com/RESPOS/CheckPrintJobStatus", ReplyAction="*")]
	System.Threading.Tasks.Task<CheckPrintJobStatusResponse> CheckPrintJobStatusAsync(CheckPrintJobStatusRequest request);
	
	[System.ServiceModel.OperationContractAttribute(Action="http://schemas.micros.com/RESPOS/GetPrintedCheck", ReplyAction="*")]
	GetPrintedCheckResponse GetPrintedCheck(GetPrintedCheckRequest request);
	
	[System.ServiceModel.OperationContractAttribute(Action="http://schemas.micros.com/RESPOS/GetPrintedCheck", ReplyAction="*")]
	System.Threading.Tasks.Task<GetPrintedCheckResponse> GetPrintedCheckAsync(GetPrintedCheckRequest request);
	
	[System.ServiceModel.OperationContractAttribute(Action="http://schemas.micros.com/RESPOS/GetOpenChecks", ReplyAction="*")]
	GetOpenChecksResponse GetOpenChecks(GetOpenChecksRequest request);
	
	[System.ServiceModel.OperationContractAttribute(Action="http://schemas.micros.com/RESPOS/GetOpenChecks", ReplyAction="*")]
	System.Threading.Tasks.Task<GetOpenChecksResponse> GetOpenChecksAsync(GetOpenChecksRequest request);
	
	[System.ServiceModel.OperationContractAttribute(Action="http://schemas.micros.com/RESPOS/GetOpenChecksWithSeats", ReplyAction="*")]
	GetOpenChecksWithSeatsResponse GetOpenChecksWithSeats(GetOpenChecksWithSeatsRequest request);
	
	[System.ServiceModel.OperationContractAttribute(Action="http://schemas.micros.com/RESPOS/GetOpenChecksWithSeats", ReplyAction="*")]
	System.Threading.Tasks.Task<GetOpenChecksWithSeatsResponse> GetOpenChecksWithSeatsAsync(GetOpenChecksWithSeatsRequest request);
	
	[System.ServiceModel.OperationContractAttribute(Action="http://schemas.micros.com/RESPOS/GetCheckSummaryWithSeats", ReplyAction="*")]
	GetCheckSummaryWithSeatsResponse GetCheckSummaryWithSeats(GetCheckSummaryWithSeatsRequest request);
	
	[System.ServiceModel.OperationContractAttribute(Action="http://schemas.micros.com/RESPOS/GetCheckSummaryWithSeats", ReplyAction="*")]
	System.Threading.Tasks.Task<GetCheckSummaryWithSeatsResponse> GetCheckSummaryWithSeatsAsync(GetCheckSummaryWithSeatsRequest request);
	
	[System.ServiceModel.OperationContractAttribute(Action="http://schemas.micros.com/RESPOS/LockDispatch", ReplyAction="*")]
	LockDispatchResponse LockDispatch(LockDispatchRequest request);
	
	[System.ServiceModel.OperationContractAttribute(Action="http://schemas.micros.com/RESPOS/LockDispatch", ReplyAction="*")]
	System.Threading.Tasks.Task<LockDispatchResponse> LockDispatchAsync(LockDispatchRequest request);
	
	[System.ServiceModel.OperationContractAttribute(Action="http://schemas.micros.com/RESPOS/AddPaymentBySeat", ReplyAction="*")]
	AddPaymentBySeatResponse AddPaymentBySeat(AddPaymentBySeatRequest request);
	
	[System.ServiceModel.OperationContractAttribute(Action="http://schemas.micros.com/RESPOS/AddPaymentBySeat", ReplyAction="*")]
	System.Threading.Tasks.Task<AddPaymentBySeatResponse> AddPaymentBySeatAsync(AddPaymentBySeatRequest request);
	
	[System.ServiceModel.OperationContractAttribute(Action="http://schemas.micros.com/RESPOS/GetGiftCardItemsOnCheck", ReplyAction="*")]
	GetGiftCardItemsOnCheckResponse GetGiftCardItemsOnCheck(GetGiftCardItemsOnCheckRequest request);
	
	[System.ServiceModel.OperationContractAttribute(Action="http://schemas.micros.com/RESPOS/GetGiftCardItemsOnCheck", ReplyAction="*")]
	System.Threading.Tasks.Task<GetGiftCardItemsOnCheckResponse> GetGiftCardItemsOnCheckAsync(GetGiftCardItemsOnCheckRequest request);
	
	[System.ServiceModel.OperationContractAttribute(Action="http://schemas.micros.com/RESPOS/AddVouchersOnExistingCheck", ReplyAction="*")]
	AddVouchersOnExistingCheckResponse AddVouchersOnExistingCheck(AddVouchersOnExistingCheckRequest request);
	
	[System.ServiceModel.OperationContractAttribute(Action="http://schemas.micros.com/RESPOS/AddVouchersOnExistingCheck", ReplyAction="*")]
	System.Threading.Tasks.Task<AddVouchersOnExistingCheckResponse> AddVouchersOnExistingCheckAsync(AddVouchersOnExistingCheckRequest request);
	
	[System.ServiceModel.OperationContractAttribute(Action="http://schemas.micros.com/RESPOS/SetActivityStatus", ReplyAction="*")]
	SetActivityStatusResponse SetActivityStatus(SetActivityStatusRequest request);
	
	[System.ServiceModel.OperationContractAttribute(Action="http://schemas.micros.com/RESPOS/SetActivityStatus", ReplyAction="*")]
	System.Threading.Tasks.Task<SetActivityStatusResponse> SetActivityStatusAsync(SetActivityStatusRequest request);
	
	[System.ServiceModel.OperationContractAttribute(Action="http://schemas.micros.com/RESPOS/SetActivityStatusList", ReplyAction="*")]
	SetActivityStatusListResponse SetActivityStatusList(SetActivityStatusListRequest request);
	
	[System.ServiceModel.OperationContractAttribute(Action="http://schemas.micros.com/RESPOS/SetActivityStatusList", ReplyAction="*")]
	System.Threading.Tasks.Task<SetActivityStatusListResponse> SetActivityStatusListAsync(SetActivityStatusListRequest request);
	
	[System.ServiceModel.OperationContractAttribute(Action="http://schemas.micros.com/RESPOS/ClearAllActivityStatus", ReplyAction="*")]
	void ClearAllActivityStatus();
	
	[System.ServiceModel.OperationContractAttribute(Action="http://schemas.micros.com/RESPOS/ClearAllActivityStatus", ReplyAction="*")]
	System.Threading.Tasks.Task ClearAllActivityStatusAsync();
	
	[System.ServiceModel.OperationContractAttribute(Action="http://schemas.micros.com/RESPOS/GetPaymentBySeat", ReplyAction="*")]
	GetPaymentBySeatResponse GetPaymentBySeat(GetPaymentBySeatRequest request);
	
	[System.ServiceModel.OperationContractAttribute(Action="http://schemas.micros.com/RESPOS/GetPaymentBySeat", ReplyAction="*")]
	System.Threading.Tasks.Task<GetPaymentBySeatResponse> GetPaymentBySeatAsync(GetPaymentBySeatRequest request);
	
	[System.ServiceModel.OperationContractAttribute(Action="http://schemas.micros.com/RESPOS/SetDDCallTimeOnExistingCheck", ReplyAction="*")]
	SetDDCallTimeOnExistingCheckResponse SetDDCallTimeOnExistingCheck(SetDDCallTimeOnExistingCheckRequest request);
	
	[System.ServiceModel.OperationContractAttribute(Action="http://schemas.micros.com/RESPOS/SetDDCallTimeOnExistingCheck", ReplyAction="*")]
	System.Threading.Tasks.Task<SetDDCallTimeOnExistingCheckResponse> SetDDCallTimeOnExistingCheckAsync(SetDDCallTimeOnExistingCheckRequest request);
	
	[System.ServiceModel.OperationContractAttribute(Action="http://schemas.micros.com/RESPOS/LockDispatchEx", ReplyAction="*")]
	LockDispatchExResponse LockDispatchEx(LockDispatchExRequest request);
	
	[System.ServiceModel.OperationContractAttribute(Action="http://schemas.micros.com/RESPOS/LockDispatchEx", ReplyAction="*")]
	System.Threading.Tasks.Task<LockDispatchExResponse> LockDispatchExAsync(LockDispatchExRequest request);
}

namespace SimphonyPosApiWeb
{

	[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://micros-hosting.com/EGateway/")]
	public enum EAccountDataSource
	{
		
		SOURCE_UNDEFINED,
		
		MAGNETIC_STRIPE,
		
		RFID_TRACK_DATA_RULES,
		
		RFID_M_CHIP_RULES,
		
		MANUALLY_KEYED_TRACK_1_CAPABLE,
		
		MANUALLY_KEYED_TRACK_2_CAPABLE,
		
		MANUALLY_KEYED_NO_CARD_READER,
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://micros-hosting.com/EGateway/")]
	public enum EAccountType
	{
		
		ACCOUNT_TYPE_UNDEFINED,
		
		CHECKING,
		
		SAVINGS,
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://micros-hosting.com/EGateway/")]
	public enum EConfigurationInfoType
	{
		
		UNDEFINED,
		
		MENUITEMDEFINITIONS,
		
		MENUITEMPRICE,
		
		MENUITEMCLASS,
		
		SERVICECHARGE,
		
		DISCOUNTDEFINITIONS,
		
		TENDERMEDIA,
		
		ORDERTYPE,
		
		FAMILYGROUP,
		
		MAJORGROUP,
		
		REVENUECENTERPARAMETER,
		
		REVENUECENTERS,
		
		INTERFACES,
		
		MENUITEMMASTERS,
		
		SERVINGPERIODS,
		
		CURRENCY,
		
		VERSION,
		
		EMPLOYEES,
		
		TABLES,
		
		LANGUAGEINFORMATION,
		
		MENULEVEL,
		
		MENUITEMSLU,
		
		MAINMENULEVEL,
		
		SUBMENULEVEL,
		
		EVENTTYPES,
		
		EVENTSUBTYPES,
		
		EVENTDEFINITIONS,
		
		TAX,
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://micros-hosting.com/EGateway/")]
	public enum EPaymentDirective
	{
		
		NO_E_PAYMENT,
		
		CREDIT_AUTHORIZE_ONLY,
		
		CREDIT_AUTHORIZE_AND_PAY,
		
		DEBIT_AUTHORIZE_ONLY,
		
		DEBIT_AUTHORIZE_AND_PAY,
		
		STORED_VALUE_CARD_AUTHORIZE,
		
		STORED_VALUE_CARD_REDEEM,
		
		GET_DEBIT_CANCEL_VOUCHER,
	}
}
namespace schemas.micros.com.RESPOS {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ResPosAPI_SeatSummary", Namespace="http://schemas.micros.com/RESPOS")]
    public class ResPosAPI_SeatSummary : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private int SeatNumField;
        
        private ResPosAPI_TotalsResponse SeatTotalsField;
        
        private string SeatTotalPaymentField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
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
}


namespace schemas.micros.com.RESPOS {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ResPosAPI_GiftCardItem", Namespace="http://schemas.micros.com/RESPOS")]
    public class ResPosAPI_GiftCardItem : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private ResPosApi_GiftCardItemDef itemDefField;
        
        private int dtlIdField;
        
        private short isVoidField;
        
        private string amountField;
        
        private string accountField;
        
        private string voucherField;
        
        private int actionField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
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
}
namespace schemas.micros.com.RESPOS {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ResPosAPI_ActivityStatus", Namespace="http://schemas.micros.com/RESPOS")]
    public class ResPosAPI_ActivityStatus : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private EActivityStatusType activity_typeField;
        
        private string originField;
        
        private string StatusField;
        
        private System.DateTime status_change_tmField;
        
        private short expire_secondsField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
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
}
