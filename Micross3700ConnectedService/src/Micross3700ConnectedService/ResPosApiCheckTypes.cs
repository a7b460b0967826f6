namespace Micross3700ConnectedService {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ResPosAPI_TotalsResponse", Namespace="http://schemas.micros.com/RESPOS")]
    public class ResPosAPI_TotalsResponse : object {
        
        private string TotalsSubTotalField;
        
        private string TotalsTaxTotalsField;
        
        private string TotalsOtherTotalsField;
        
        private string TotalsAutoSvcChgTotalsField;
        
        private string TotalsTotalDueField;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string TotalsSubTotal {
            get {
                return this.TotalsSubTotalField;
            }
            set {
                if ((object.ReferenceEquals(this.TotalsSubTotalField, value) != true)) {
                    this.TotalsSubTotalField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string TotalsTaxTotals {
            get {
                return this.TotalsTaxTotalsField;
            }
            set {
                if ((object.ReferenceEquals(this.TotalsTaxTotalsField, value) != true)) {
                    this.TotalsTaxTotalsField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string TotalsOtherTotals {
            get {
                return this.TotalsOtherTotalsField;
            }
            set {
                if ((object.ReferenceEquals(this.TotalsOtherTotalsField, value) != true)) {
                    this.TotalsOtherTotalsField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string TotalsAutoSvcChgTotals {
            get {
                return this.TotalsAutoSvcChgTotalsField;
            }
            set {
                if ((object.ReferenceEquals(this.TotalsAutoSvcChgTotalsField, value) != true)) {
                    this.TotalsAutoSvcChgTotalsField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string TotalsTotalDue {
            get {
                return this.TotalsTotalDueField;
            }
            set {
                if ((object.ReferenceEquals(this.TotalsTotalDueField, value) != true)) {
                    this.TotalsTotalDueField = value;
                }
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ResPosAPI_GuestCheck", Namespace="http://schemas.micros.com/RESPOS")]
    public class ResPosAPI_GuestCheck : object {
        
        private string CheckIDField;

        private int CheckTableObjectNumField;

        private int CheckRevenueCenterObjectNumField;
        
        private short CheckOrderTypeField;
        
        private int CheckEmployeeObjectNumField;
        
        private int CheckSeqField;
        
        private int CheckNumField;
        
        private System.DateTime CheckDateToFireField;
        
        private short CheckGuestCountField;
        
        private ArrayOfString pCheckInfoLinesField;
        
        private int CheckStatusBitsField;
        
        private ArrayOfInt pPrintJobIdsField;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string CheckID {
            get {
                return this.CheckIDField;
            }
            set {
                if ((object.ReferenceEquals(this.CheckIDField, value) != true)) {
                    this.CheckIDField = value;
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int CheckTableObjectNum {
            get {
                return this.CheckTableObjectNumField;
            }
            set {
                if ((this.CheckTableObjectNumField.Equals(value) != true)) {
                    this.CheckTableObjectNumField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=2)]
        public int CheckRevenueCenterObjectNum {
            get {
                return this.CheckRevenueCenterObjectNumField;
            }
            set {
                if ((this.CheckRevenueCenterObjectNumField.Equals(value) != true)) {
                    this.CheckRevenueCenterObjectNumField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=3)]
        public short CheckOrderType {
            get {
                return this.CheckOrderTypeField;
            }
            set {
                if ((this.CheckOrderTypeField.Equals(value) != true)) {
                    this.CheckOrderTypeField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=4)]
        public int CheckEmployeeObjectNum {
            get {
                return this.CheckEmployeeObjectNumField;
            }
            set {
                if ((this.CheckEmployeeObjectNumField.Equals(value) != true)) {
                    this.CheckEmployeeObjectNumField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=5)]
        public int CheckSeq {
            get {
                return this.CheckSeqField;
            }
            set {
                if ((this.CheckSeqField.Equals(value) != true)) {
                    this.CheckSeqField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=6)]
        public int CheckNum {
            get {
                return this.CheckNumField;
            }
            set {
                if ((this.CheckNumField.Equals(value) != true)) {
                    this.CheckNumField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=7)]
        public System.DateTime CheckDateToFire {
            get {
                return this.CheckDateToFireField;
            }
            set {
                if ((this.CheckDateToFireField.Equals(value) != true)) {
                    this.CheckDateToFireField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=8)]
        public short CheckGuestCount {
            get {
                return this.CheckGuestCountField;
            }
            set {
                if ((this.CheckGuestCountField.Equals(value) != true)) {
                    this.CheckGuestCountField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
        public ArrayOfString pCheckInfoLines {
            get {
                return this.pCheckInfoLinesField;
            }
            set {
                if ((object.ReferenceEquals(this.pCheckInfoLinesField, value) != true)) {
                    this.pCheckInfoLinesField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=10)]
        public int CheckStatusBits {
            get {
                return this.CheckStatusBitsField;
            }
            set {
                if ((this.CheckStatusBitsField.Equals(value) != true)) {
                    this.CheckStatusBitsField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=11)]
        public ArrayOfInt pPrintJobIds {
            get {
                return this.pPrintJobIdsField;
            }
            set {
                if ((object.ReferenceEquals(this.pPrintJobIdsField, value) != true)) {
                    this.pPrintJobIdsField = value;
                }
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="ArrayOfString", Namespace="http://schemas.micros.com/RESPOS", ItemName="string")]
    public class ArrayOfString : System.Collections.Generic.List<string> {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="ArrayOfInt", Namespace="http://schemas.micros.com/RESPOS", ItemName="int")]
    public class ArrayOfInt : System.Collections.Generic.List<int> {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ResPosAPI_TmedDetailItem", Namespace="http://schemas.micros.com/RESPOS")]
    public class ResPosAPI_TmedDetailItem : object {
        
        private int TmedObjectNumField;
        
        private string TmedPartialPaymentField;
        
        private string TmedReferenceField;
        
        private ResPosAPI_CreditCard TmedCreditCardField;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int TmedObjectNum {
            get {
                return this.TmedObjectNumField;
            }
            set {
                if ((this.TmedObjectNumField.Equals(value) != true)) {
                    this.TmedObjectNumField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string TmedPartialPayment {
            get {
                return this.TmedPartialPaymentField;
            }
            set {
                if ((object.ReferenceEquals(this.TmedPartialPaymentField, value) != true)) {
                    this.TmedPartialPaymentField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string TmedReference {
            get {
                return this.TmedReferenceField;
            }
            set {
                if ((object.ReferenceEquals(this.TmedReferenceField, value) != true)) {
                    this.TmedReferenceField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=3)]
        public ResPosAPI_CreditCard TmedCreditCard {
            get {
                return this.TmedCreditCardField;
            }
            set {
                if ((object.ReferenceEquals(this.TmedCreditCardField, value) != true)) {
                    this.TmedCreditCardField = value;
                }
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ResPosAPI_CreditCard", Namespace="http://schemas.micros.com/RESPOS")]
    public class ResPosAPI_CreditCard : object {
        
        private string CCAcctNumberField;
        
        private System.DateTime CCExpirationDateField;
        
        private string CCAuthorizationCodeField;
        
        private System.DateTime CCStartDateField;
        
        private short CCIssueNumberField;
        
        private string CCTrack1DataField;
        
        private string CCTrack2DataField;
        
        private string CCTrack3DataField;
        
        private string CCBaseAmountField;
        
        private string CCTipAmountField;
        
        private string CCCVVNumberField;
        
        private string CCAddressVerificationField;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string CCAcctNumber {
            get {
                return this.CCAcctNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.CCAcctNumberField, value) != true)) {
                    this.CCAcctNumberField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.DateTime CCExpirationDate {
            get {
                return this.CCExpirationDateField;
            }
            set {
                if ((this.CCExpirationDateField.Equals(value) != true)) {
                    this.CCExpirationDateField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string CCAuthorizationCode {
            get {
                return this.CCAuthorizationCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.CCAuthorizationCodeField, value) != true)) {
                    this.CCAuthorizationCodeField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=3)]
        public System.DateTime CCStartDate {
            get {
                return this.CCStartDateField;
            }
            set {
                if ((this.CCStartDateField.Equals(value) != true)) {
                    this.CCStartDateField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=4)]
        public short CCIssueNumber {
            get {
                return this.CCIssueNumberField;
            }
            set {
                if ((this.CCIssueNumberField.Equals(value) != true)) {
                    this.CCIssueNumberField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string CCTrack1Data {
            get {
                return this.CCTrack1DataField;
            }
            set {
                if ((object.ReferenceEquals(this.CCTrack1DataField, value) != true)) {
                    this.CCTrack1DataField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public string CCTrack2Data {
            get {
                return this.CCTrack2DataField;
            }
            set {
                if ((object.ReferenceEquals(this.CCTrack2DataField, value) != true)) {
                    this.CCTrack2DataField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public string CCTrack3Data {
            get {
                return this.CCTrack3DataField;
            }
            set {
                if ((object.ReferenceEquals(this.CCTrack3DataField, value) != true)) {
                    this.CCTrack3DataField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        public string CCBaseAmount {
            get {
                return this.CCBaseAmountField;
            }
            set {
                if ((object.ReferenceEquals(this.CCBaseAmountField, value) != true)) {
                    this.CCBaseAmountField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
        public string CCTipAmount {
            get {
                return this.CCTipAmountField;
            }
            set {
                if ((object.ReferenceEquals(this.CCTipAmountField, value) != true)) {
                    this.CCTipAmountField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=10)]
        public string CCCVVNumber {
            get {
                return this.CCCVVNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.CCCVVNumberField, value) != true)) {
                    this.CCCVVNumberField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=11)]
        public string CCAddressVerification {
            get {
                return this.CCAddressVerificationField;
            }
            set {
                if ((object.ReferenceEquals(this.CCAddressVerificationField, value) != true)) {
                    this.CCAddressVerificationField = value;
                }
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ResPosAPI_TmedDetailItemEx", Namespace="http://schemas.micros.com/RESPOS")]
    public class ResPosAPI_TmedDetailItemEx : object {
        
        private int TmedObjectNumField;
        
        private string TmedPartialPaymentField;
        
        private string TmedReferenceField;
        
        private ResPosAPI_EPayment TmedEPaymentField;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int TmedObjectNum {
            get {
                return this.TmedObjectNumField;
            }
            set {
                if ((this.TmedObjectNumField.Equals(value) != true)) {
                    this.TmedObjectNumField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string TmedPartialPayment {
            get {
                return this.TmedPartialPaymentField;
            }
            set {
                if ((object.ReferenceEquals(this.TmedPartialPaymentField, value) != true)) {
                    this.TmedPartialPaymentField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string TmedReference {
            get {
                return this.TmedReferenceField;
            }
            set {
                if ((object.ReferenceEquals(this.TmedReferenceField, value) != true)) {
                    this.TmedReferenceField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=3)]
        public ResPosAPI_EPayment TmedEPayment {
            get {
                return this.TmedEPaymentField;
            }
            set {
                if ((object.ReferenceEquals(this.TmedEPaymentField, value) != true)) {
                    this.TmedEPaymentField = value;
                }
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ResPosAPI_EPayment", Namespace="http://schemas.micros.com/RESPOS")]
    public class ResPosAPI_EPayment : object {
        
        private EPaymentDirective PaymentCommandField;
        
        private EAccountDataSource AccountDataSourceField;
        
        private EAccountType AccountTypeField;
        
        private string AcctNumberField;
        
        private System.DateTime ExpirationDateField;
        
        private string AuthorizationCodeField;
        
        private System.DateTime StartDateField;
        
        private short IssueNumberField;
        
        private string Track1DataField;
        
        private string Track2DataField;
        
        private string Track3DataField;
        
        private string BaseAmountField;
        
        private string TipAmountField;
        
        private string CashBackAmountField;
        
        private string KeySerialNumField;
        
        private string DeviceIdField;
        
        private string PinBlockField;
        
        private string CVVNumberField;
        
        private string AddressVerificationField;
        
        private string InterfaceNameField;
        
        private string SvcResponseField;
        
        private string SvcAccountTypeField;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public EPaymentDirective PaymentCommand {
            get {
                return this.PaymentCommandField;
            }
            set {
                if ((this.PaymentCommandField.Equals(value) != true)) {
                    this.PaymentCommandField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=1)]
        public EAccountDataSource AccountDataSource {
            get {
                return this.AccountDataSourceField;
            }
            set {
                if ((this.AccountDataSourceField.Equals(value) != true)) {
                    this.AccountDataSourceField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=2)]
        public EAccountType AccountType {
            get {
                return this.AccountTypeField;
            }
            set {
                if ((this.AccountTypeField.Equals(value) != true)) {
                    this.AccountTypeField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string AcctNumber {
            get {
                return this.AcctNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.AcctNumberField, value) != true)) {
                    this.AcctNumberField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=4)]
        public System.DateTime ExpirationDate {
            get {
                return this.ExpirationDateField;
            }
            set {
                if ((this.ExpirationDateField.Equals(value) != true)) {
                    this.ExpirationDateField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string AuthorizationCode {
            get {
                return this.AuthorizationCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.AuthorizationCodeField, value) != true)) {
                    this.AuthorizationCodeField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=6)]
        public System.DateTime StartDate {
            get {
                return this.StartDateField;
            }
            set {
                if ((this.StartDateField.Equals(value) != true)) {
                    this.StartDateField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=7)]
        public short IssueNumber {
            get {
                return this.IssueNumberField;
            }
            set {
                if ((this.IssueNumberField.Equals(value) != true)) {
                    this.IssueNumberField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        public string Track1Data {
            get {
                return this.Track1DataField;
            }
            set {
                if ((object.ReferenceEquals(this.Track1DataField, value) != true)) {
                    this.Track1DataField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
        public string Track2Data {
            get {
                return this.Track2DataField;
            }
            set {
                if ((object.ReferenceEquals(this.Track2DataField, value) != true)) {
                    this.Track2DataField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=10)]
        public string Track3Data {
            get {
                return this.Track3DataField;
            }
            set {
                if ((object.ReferenceEquals(this.Track3DataField, value) != true)) {
                    this.Track3DataField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=11)]
        public string BaseAmount {
            get {
                return this.BaseAmountField;
            }
            set {
                if ((object.ReferenceEquals(this.BaseAmountField, value) != true)) {
                    this.BaseAmountField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=12)]
        public string TipAmount {
            get {
                return this.TipAmountField;
            }
            set {
                if ((object.ReferenceEquals(this.TipAmountField, value) != true)) {
                    this.TipAmountField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=13)]
        public string CashBackAmount {
            get {
                return this.CashBackAmountField;
            }
            set {
                if ((object.ReferenceEquals(this.CashBackAmountField, value) != true)) {
                    this.CashBackAmountField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=14)]
        public string KeySerialNum {
            get {
                return this.KeySerialNumField;
            }
            set {
                if ((object.ReferenceEquals(this.KeySerialNumField, value) != true)) {
                    this.KeySerialNumField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=15)]
        public string DeviceId {
            get {
                return this.DeviceIdField;
            }
            set {
                if ((object.ReferenceEquals(this.DeviceIdField, value) != true)) {
                    this.DeviceIdField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=16)]
        public string PinBlock {
            get {
                return this.PinBlockField;
            }
            set {
                if ((object.ReferenceEquals(this.PinBlockField, value) != true)) {
                    this.PinBlockField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=17)]
        public string CVVNumber {
            get {
                return this.CVVNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.CVVNumberField, value) != true)) {
                    this.CVVNumberField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=18)]
        public string AddressVerification {
            get {
                return this.AddressVerificationField;
            }
            set {
                if ((object.ReferenceEquals(this.AddressVerificationField, value) != true)) {
                    this.AddressVerificationField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=19)]
        public string InterfaceName {
            get {
                return this.InterfaceNameField;
            }
            set {
                if ((object.ReferenceEquals(this.InterfaceNameField, value) != true)) {
                    this.InterfaceNameField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=20)]
        public string SvcResponse {
            get {
                return this.SvcResponseField;
            }
            set {
                if ((object.ReferenceEquals(this.SvcResponseField, value) != true)) {
                    this.SvcResponseField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=21)]
        public string SvcAccountType {
            get {
                return this.SvcAccountTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.SvcAccountTypeField, value) != true)) {
                    this.SvcAccountTypeField = value;
                }
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ResPrintAPI_PrintJobStatus", Namespace="http://schemas.micros.com/RESPOS")]
    public class ResPrintAPI_PrintJobStatus : object {
        
        private ResPrintAPI_Status StatusField;
        
        private string StatusMsgField;
        
        private string SystemStatusMsgField;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public ResPrintAPI_Status Status {
            get {
                return this.StatusField;
            }
            set {
                if ((this.StatusField.Equals(value) != true)) {
                    this.StatusField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string StatusMsg {
            get {
                return this.StatusMsgField;
            }
            set {
                if ((object.ReferenceEquals(this.StatusMsgField, value) != true)) {
                    this.StatusMsgField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string SystemStatusMsg {
            get {
                return this.SystemStatusMsgField;
            }
            set {
                if ((object.ReferenceEquals(this.SystemStatusMsgField, value) != true)) {
                    this.SystemStatusMsgField = value;
                }
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ResPosAPI_CheckSummary", Namespace="http://schemas.micros.com/RESPOS")]
    public class ResPosAPI_CheckSummary : object {
        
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
        
        private System.DateTime CheckLastServiceTimeField;
        
        private System.DateTime CheckOpenTimeField;
        
        private System.DateTime CheckAutoFireTimeField;
        
        private short CheckInTrainingField;
        
        private short CheckInsufficientBeverageField;
        
        private short CheckTransferedToDriverField;
        
        private short CheckIsDelayedOrderField;
        
        private short CheckIsFutureOrderField;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int CheckSeq {
            get {
                return this.CheckSeqField;
            }
            set {
                if ((this.CheckSeqField.Equals(value) != true)) {
                    this.CheckSeqField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=1)]
        public int CheckNum {
            get {
                return this.CheckNumField;
            }
            set {
                if ((this.CheckNumField.Equals(value) != true)) {
                    this.CheckNumField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=2)]
        public int CheckEmployeeObjectNum {
            get {
                return this.CheckEmployeeObjectNumField;
            }
            set {
                if ((this.CheckEmployeeObjectNumField.Equals(value) != true)) {
                    this.CheckEmployeeObjectNumField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=3)]
        public int CheckRevenueCenterObjectNum {
            get {
                return this.CheckRevenueCenterObjectNumField;
            }
            set {
                if ((this.CheckRevenueCenterObjectNumField.Equals(value) != true)) {
                    this.CheckRevenueCenterObjectNumField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=4)]
        public int CheckLastWorkstationOwner {
            get {
                return this.CheckLastWorkstationOwnerField;
            }
            set {
                if ((this.CheckLastWorkstationOwnerField.Equals(value) != true)) {
                    this.CheckLastWorkstationOwnerField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=5)]
        public int CheckCurrentlyOpenOnWorkstation {
            get {
                return this.CheckCurrentlyOpenOnWorkstationField;
            }
            set {
                if ((this.CheckCurrentlyOpenOnWorkstationField.Equals(value) != true)) {
                    this.CheckCurrentlyOpenOnWorkstationField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=6)]
        public int CheckTableObjectNum {
            get {
                return this.CheckTableObjectNumField;
            }
            set {
                if ((this.CheckTableObjectNumField.Equals(value) != true)) {
                    this.CheckTableObjectNumField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=7)]
        public short CheckTableGroup {
            get {
                return this.CheckTableGroupField;
            }
            set {
                if ((this.CheckTableGroupField.Equals(value) != true)) {
                    this.CheckTableGroupField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=8)]
        public short CheckOrderType {
            get {
                return this.CheckOrderTypeField;
            }
            set {
                if ((this.CheckOrderTypeField.Equals(value) != true)) {
                    this.CheckOrderTypeField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
        public string CheckID {
            get {
                return this.CheckIDField;
            }
            set {
                if ((object.ReferenceEquals(this.CheckIDField, value) != true)) {
                    this.CheckIDField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=10)]
        public string CheckTotalDue {
            get {
                return this.CheckTotalDueField;
            }
            set {
                if ((object.ReferenceEquals(this.CheckTotalDueField, value) != true)) {
                    this.CheckTotalDueField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=11)]
        public System.DateTime CheckLastServiceTime {
            get {
                return this.CheckLastServiceTimeField;
            }
            set {
                if ((this.CheckLastServiceTimeField.Equals(value) != true)) {
                    this.CheckLastServiceTimeField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=12)]
        public System.DateTime CheckOpenTime {
            get {
                return this.CheckOpenTimeField;
            }
            set {
                if ((this.CheckOpenTimeField.Equals(value) != true)) {
                    this.CheckOpenTimeField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=13)]
        public System.DateTime CheckAutoFireTime {
            get {
                return this.CheckAutoFireTimeField;
            }
            set {
                if ((this.CheckAutoFireTimeField.Equals(value) != true)) {
                    this.CheckAutoFireTimeField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=14)]
        public short CheckInTraining {
            get {
                return this.CheckInTrainingField;
            }
            set {
                if ((this.CheckInTrainingField.Equals(value) != true)) {
                    this.CheckInTrainingField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=15)]
        public short CheckInsufficientBeverage {
            get {
                return this.CheckInsufficientBeverageField;
            }
            set {
                if ((this.CheckInsufficientBeverageField.Equals(value) != true)) {
                    this.CheckInsufficientBeverageField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=16)]
        public short CheckTransferedToDriver {
            get {
                return this.CheckTransferedToDriverField;
            }
            set {
                if ((this.CheckTransferedToDriverField.Equals(value) != true)) {
                    this.CheckTransferedToDriverField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=17)]
        public short CheckIsDelayedOrder {
            get {
                return this.CheckIsDelayedOrderField;
            }
            set {
                if ((this.CheckIsDelayedOrderField.Equals(value) != true)) {
                    this.CheckIsDelayedOrderField = value;
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=18)]
        public short CheckIsFutureOrder {
            get {
                return this.CheckIsFutureOrderField;
            }
            set {
                if ((this.CheckIsFutureOrderField.Equals(value) != true)) {
                    this.CheckIsFutureOrderField = value;
                }
            }
        }
    }
}
