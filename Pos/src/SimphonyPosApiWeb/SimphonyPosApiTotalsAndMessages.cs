namespace SimphonyPosApiWeb {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://micros-hosting.com/EGateway/")]
    public partial class SimphonyPosApi_SanityCheckResponse {
        
        private SimphonyPosApi_OperationalResult operationalResultField;
        
        private bool sanitySuccessField;
        
        private string sanityErrorCodeField;
        
        private string sanityErrorMessageField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public SimphonyPosApi_OperationalResult OperationalResult {
            get {
                return this.operationalResultField;
            }
            set {
                this.operationalResultField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public bool SanitySuccess {
            get {
                return this.sanitySuccessField;
            }
            set {
                this.sanitySuccessField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string SanityErrorCode {
            get {
                return this.sanityErrorCodeField;
            }
            set {
                this.sanityErrorCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string SanityErrorMessage {
            get {
                return this.sanityErrorMessageField;
            }
            set {
                this.sanityErrorMessageField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://micros-hosting.com/EGateway/")]
    public partial class CheckTaxDataPerRate {
        
        private int indexField;
        
        private decimal taxField;
        
        private bool exemptField;
        
        private bool anyAppliedField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int Index {
            get {
                return this.indexField;
            }
            set {
                this.indexField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public decimal Tax {
            get {
                return this.taxField;
            }
            set {
                this.taxField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public bool Exempt {
            get {
                return this.exemptField;
            }
            set {
                this.exemptField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public bool AnyApplied {
            get {
                return this.anyAppliedField;
            }
            set {
                this.anyAppliedField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://micros-hosting.com/EGateway/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SimphonyPosApi_TotalsResponseEx))]
    public partial class SimphonyPosApi_TotalsResponse {
        
        private SimphonyPosApi_OperationalResult operationalResultField;
        
        private string totalsAutoSvcChgTotalsField;
        
        private string totalsOtherTotalsField;
        
        private string totalsSubTotalField;
        
        private string totalsTaxTotalsField;
        
        private string totalsTotalDueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public SimphonyPosApi_OperationalResult OperationalResult {
            get {
                return this.operationalResultField;
            }
            set {
                this.operationalResultField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string TotalsAutoSvcChgTotals {
            get {
                return this.totalsAutoSvcChgTotalsField;
            }
            set {
                this.totalsAutoSvcChgTotalsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string TotalsOtherTotals {
            get {
                return this.totalsOtherTotalsField;
            }
            set {
                this.totalsOtherTotalsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string TotalsSubTotal {
            get {
                return this.totalsSubTotalField;
            }
            set {
                this.totalsSubTotalField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string TotalsTaxTotals {
            get {
                return this.totalsTaxTotalsField;
            }
            set {
                this.totalsTaxTotalsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string TotalsTotalDue {
            get {
                return this.totalsTotalDueField;
            }
            set {
                this.totalsTotalDueField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://micros-hosting.com/EGateway/")]
    public partial class SimphonyPosApi_TotalsResponseEx : SimphonyPosApi_TotalsResponse {
        
        private CheckTaxDataPerRate[] checkTaxDataPerRateField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        public CheckTaxDataPerRate[] CheckTaxDataPerRate {
            get {
                return this.checkTaxDataPerRateField;
            }
            set {
                this.checkTaxDataPerRateField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://micros-hosting.com/EGateway/")]
    public partial class SimphonyPosApi_SvcCharge {
        
        private string svcChgAmountOrPercentField;
        
        private int svcChgObjectNumField;
        
        private string svcChgReferenceField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string SvcChgAmountOrPercent {
            get {
                return this.svcChgAmountOrPercentField;
            }
            set {
                this.svcChgAmountOrPercentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int SvcChgObjectNum {
            get {
                return this.svcChgObjectNumField;
            }
            set {
                this.svcChgObjectNumField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string SvcChgReference {
            get {
                return this.svcChgReferenceField;
            }
            set {
                this.svcChgReferenceField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://micros-hosting.com/EGateway/")]
    public partial class SimphonyPosApi_ComboMeal {
        
        private SimphonyPosApi_MenuItem comboMealMainItemField;
        
        private SimphonyPosApi_MenuItem comboMealMenuItemField;
        
        private int comboMealObjectNumField;
        
        private SimphonyPosApi_MenuItem[] sideItemsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public SimphonyPosApi_MenuItem ComboMealMainItem {
            get {
                return this.comboMealMainItemField;
            }
            set {
                this.comboMealMainItemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public SimphonyPosApi_MenuItem ComboMealMenuItem {
            get {
                return this.comboMealMenuItemField;
            }
            set {
                this.comboMealMenuItemField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int ComboMealObjectNum {
            get {
                return this.comboMealObjectNumField;
            }
            set {
                this.comboMealObjectNumField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=3)]
        public SimphonyPosApi_MenuItem[] SideItems {
            get {
                return this.sideItemsField;
            }
            set {
                this.sideItemsField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CalculateTransactionTotals", WrapperNamespace="http://micros-hosting.com/EGateway/", IsWrapped=true)]
    public partial class CalculateTransactionTotalsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=0)]
        public string vendorCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=1)]
        public SimphonyPosApi_MenuItem[] ppMenuItems;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=2)]
        public SimphonyPosApi_ComboMeal[] ppComboMeals;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=3)]
        public SimphonyPosApi_SvcCharge pSvcCharge;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=4)]
        public SimphonyPosApi_Discount pSubtotalDiscount;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=5)]
        public int revenueCenter;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=6)]
        public short orderType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=7)]
        public int employeeNumber;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=8)]
        public SimphonyPosApi_TotalsResponse pTotalsResponse;
        
        public CalculateTransactionTotalsRequest() {
        }
        
        public CalculateTransactionTotalsRequest(string vendorCode, SimphonyPosApi_MenuItem[] ppMenuItems, SimphonyPosApi_ComboMeal[] ppComboMeals, SimphonyPosApi_SvcCharge pSvcCharge, SimphonyPosApi_Discount pSubtotalDiscount, int revenueCenter, short orderType, int employeeNumber, SimphonyPosApi_TotalsResponse pTotalsResponse) {
            this.vendorCode = vendorCode;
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

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CalculateTransactionTotalsResponse", WrapperNamespace="http://micros-hosting.com/EGateway/", IsWrapped=true)]
    public partial class CalculateTransactionTotalsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=0)]
        public SimphonyPosApi_MenuItem[] ppMenuItems;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=1)]
        public SimphonyPosApi_ComboMeal[] ppComboMeals;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=2)]
        public SimphonyPosApi_SvcCharge pSvcCharge;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=3)]
        public SimphonyPosApi_Discount pSubtotalDiscount;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=4)]
        public SimphonyPosApi_TotalsResponse pTotalsResponse;
        
        public CalculateTransactionTotalsResponse() {
        }
        
        public CalculateTransactionTotalsResponse(SimphonyPosApi_MenuItem[] ppMenuItems, SimphonyPosApi_ComboMeal[] ppComboMeals, SimphonyPosApi_SvcCharge pSvcCharge, SimphonyPosApi_Discount pSubtotalDiscount, SimphonyPosApi_TotalsResponse pTotalsResponse) {
            this.ppMenuItems = ppMenuItems;
            this.ppComboMeals = ppComboMeals;
            this.pSvcCharge = pSvcCharge;
            this.pSubtotalDiscount = pSubtotalDiscount;
            this.pTotalsResponse = pTotalsResponse;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SanityCheck", WrapperNamespace="http://micros-hosting.com/EGateway/", IsWrapped=true)]
    public partial class SanityCheckRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=0)]
        public string sanityCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=1)]
        public SimphonyPosApi_SanityCheckResponse pSanityCheckResponse;
        
        public SanityCheckRequest() {
        }
        
        public SanityCheckRequest(string sanityCode, SimphonyPosApi_SanityCheckResponse pSanityCheckResponse) {
            this.sanityCode = sanityCode;
            this.pSanityCheckResponse = pSanityCheckResponse;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SanityCheckResponse", WrapperNamespace="http://micros-hosting.com/EGateway/", IsWrapped=true)]
    public partial class SanityCheckResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=0)]
        public SimphonyPosApi_SanityCheckResponse pSanityCheckResponse;
        
        public SanityCheckResponse() {
        }
        
        public SanityCheckResponse(SimphonyPosApi_SanityCheckResponse pSanityCheckResponse) {
            this.pSanityCheckResponse = pSanityCheckResponse;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetConfigurationInfo", WrapperNamespace="http://micros-hosting.com/EGateway/", IsWrapped=true)]
    public partial class GetConfigurationInfoRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=0)]
        public string vendorCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=1)]
        public int employeeObjectNum;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=2)]
        public int[] configurationInfoType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=3)]
        public int revenueCenter;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=4)]
        public SimphonyPosApi_ConfigInfoResponse configInfoResponse;
        
        public GetConfigurationInfoRequest() {
        }
        
        public GetConfigurationInfoRequest(string vendorCode, int employeeObjectNum, int[] configurationInfoType, int revenueCenter, SimphonyPosApi_ConfigInfoResponse configInfoResponse) {
            this.vendorCode = vendorCode;
            this.employeeObjectNum = employeeObjectNum;
            this.configurationInfoType = configurationInfoType;
            this.revenueCenter = revenueCenter;
            this.configInfoResponse = configInfoResponse;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetConfigurationInfoResponse", WrapperNamespace="http://micros-hosting.com/EGateway/", IsWrapped=true)]
    public partial class GetConfigurationInfoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=0)]
        public SimphonyPosApi_ConfigInfoResponse configInfoResponse;
        
        public GetConfigurationInfoResponse() {
        }
        
        public GetConfigurationInfoResponse(SimphonyPosApi_ConfigInfoResponse configInfoResponse) {
            this.configInfoResponse = configInfoResponse;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetConfigurationInfoEx", WrapperNamespace="http://micros-hosting.com/EGateway/", IsWrapped=true)]
    public partial class GetConfigurationInfoExRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=0)]
        public SimphonyPosApi_ConfigInfoRequest configInfoRequest;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=1)]
        public SimphonyPosApi_ConfigInfoResponse configInfoResponse;
        
        public GetConfigurationInfoExRequest() {
        }
        
        public GetConfigurationInfoExRequest(SimphonyPosApi_ConfigInfoRequest configInfoRequest, SimphonyPosApi_ConfigInfoResponse configInfoResponse) {
            this.configInfoRequest = configInfoRequest;
            this.configInfoResponse = configInfoResponse;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetConfigurationInfoExResponse", WrapperNamespace="http://micros-hosting.com/EGateway/", IsWrapped=true)]
    public partial class GetConfigurationInfoExResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=0)]
        public SimphonyPosApi_ConfigInfoResponse configInfoResponse;
        
        public GetConfigurationInfoExResponse() {
        }
        
        public GetConfigurationInfoExResponse(SimphonyPosApi_ConfigInfoResponse configInfoResponse) {
            this.configInfoResponse = configInfoResponse;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="PostTransactionEx", WrapperNamespace="http://micros-hosting.com/EGateway/", IsWrapped=true)]
    public partial class PostTransactionExRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=0)]
        public string vendorCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=1)]
        public SimphonyPosApi_GuestCheck pGuestCheck;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=2)]
        public SimphonyPosApi_MenuItem[] ppMenuItems;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=3)]
        public SimphonyPosApi_ComboMeal[] ppComboMeals;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=4)]
        public SimphonyPosApi_SvcCharge pServiceChg;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=5)]
        public SimphonyPosApi_Discount pSubTotalDiscount;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=6)]
        public SimphonyPosApi_TmedDetailItemEx pTmedDetail;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=7)]
        public SimphonyPosApi_TotalsResponse pTotalsResponse;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=8)]
        public string[] ppCheckPrintLines;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=9)]
        public string[] ppVoucherOutput;
        
        public PostTransactionExRequest() {
        }
        
        public PostTransactionExRequest(string vendorCode, SimphonyPosApi_GuestCheck pGuestCheck, SimphonyPosApi_MenuItem[] ppMenuItems, SimphonyPosApi_ComboMeal[] ppComboMeals, SimphonyPosApi_SvcCharge pServiceChg, SimphonyPosApi_Discount pSubTotalDiscount, SimphonyPosApi_TmedDetailItemEx pTmedDetail, SimphonyPosApi_TotalsResponse pTotalsResponse, string[] ppCheckPrintLines, string[] ppVoucherOutput) {
            this.vendorCode = vendorCode;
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

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="PostTransactionExResponse", WrapperNamespace="http://micros-hosting.com/EGateway/", IsWrapped=true)]
    public partial class PostTransactionExResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=0)]
        public SimphonyPosApi_GuestCheck pGuestCheck;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=1)]
        public SimphonyPosApi_MenuItem[] ppMenuItems;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=2)]
        public SimphonyPosApi_ComboMeal[] ppComboMeals;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=3)]
        public SimphonyPosApi_SvcCharge pServiceChg;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=4)]
        public SimphonyPosApi_Discount pSubTotalDiscount;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=5)]
        public SimphonyPosApi_TmedDetailItemEx pTmedDetail;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=6)]
        public SimphonyPosApi_TotalsResponse pTotalsResponse;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=7)]
        public string[] ppCheckPrintLines;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=8)]
        public string[] ppVoucherOutput;
        
        public PostTransactionExResponse() {
        }
        
        public PostTransactionExResponse(SimphonyPosApi_GuestCheck pGuestCheck, SimphonyPosApi_MenuItem[] ppMenuItems, SimphonyPosApi_ComboMeal[] ppComboMeals, SimphonyPosApi_SvcCharge pServiceChg, SimphonyPosApi_Discount pSubTotalDiscount, SimphonyPosApi_TmedDetailItemEx pTmedDetail, SimphonyPosApi_TotalsResponse pTotalsResponse, string[] ppCheckPrintLines, string[] ppVoucherOutput) {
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

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AddToExistingCheckEx", WrapperNamespace="http://micros-hosting.com/EGateway/", IsWrapped=true)]
    public partial class AddToExistingCheckExRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=0)]
        public string vendorCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=1)]
        public SimphonyPosApi_GuestCheck pGuestCheck;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=2)]
        public SimphonyPosApi_MenuItem[] ppMenuItems;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=3)]
        public SimphonyPosApi_ComboMeal[] ppComboMeals;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=4)]
        public SimphonyPosApi_SvcCharge pServiceChg;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=5)]
        public SimphonyPosApi_Discount pSubTotalDiscount;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=6)]
        public SimphonyPosApi_TmedDetailItemEx pTmedDetail;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=7)]
        public SimphonyPosApi_TotalsResponse pTotalsResponse;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=8)]
        public string[] ppCheckPrintLines;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=9)]
        public string[] ppVoucherOutput;
        
        public AddToExistingCheckExRequest() {
        }
        
        public AddToExistingCheckExRequest(string vendorCode, SimphonyPosApi_GuestCheck pGuestCheck, SimphonyPosApi_MenuItem[] ppMenuItems, SimphonyPosApi_ComboMeal[] ppComboMeals, SimphonyPosApi_SvcCharge pServiceChg, SimphonyPosApi_Discount pSubTotalDiscount, SimphonyPosApi_TmedDetailItemEx pTmedDetail, SimphonyPosApi_TotalsResponse pTotalsResponse, string[] ppCheckPrintLines, string[] ppVoucherOutput) {
            this.vendorCode = vendorCode;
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
}
