using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.ServiceModel;
using System.Xml.Serialization;

namespace SimphonyPosApiWeb;

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(SimphonyPosApi_CheckSummaryEx))]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://micros-hosting.com/EGateway/")]
public class SimphonyPosApi_CheckSummary {
    
    private System.DateTime checkAutoFireTimeField;
    
    private int checkCurrentlyOpenOnWorkstationField;
    
    private int checkEmployeeObjectNumField;
    
    private string checkIDField;
    
    private short checkInsufficientBeverageField;
    
    private short checkInTrainingField;
    
    private short checkIsDelayedOrderField;
    
    private short checkIsFutureOrderField;
    
    private System.DateTime checkLastServiceTimeField;
    
    private int checkLastWorkstationOwnerField;
    
    private int checkNumField;
    
    private System.DateTime checkOpenTimeField;
    
    private int checkOrderTypeField;
    
    private int checkRevenueCenterObjectNumField;
    
    private int checkSeqField;
    
    private int checkTableGroupField;
    
    private int checkTableObjectNumField;
    
    private string checkTotalDueField;
    
    private short checkTransferedToDriverField;
    
    [System.Xml.Serialization.XmlElementAttribute(Order=0)]
    public System.DateTime CheckAutoFireTime {
        get {
            return this.checkAutoFireTimeField;
        }
        set {
            this.checkAutoFireTimeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=1)]
    public int CheckCurrentlyOpenOnWorkstation {
        get {
            return this.checkCurrentlyOpenOnWorkstationField;
        }
        set {
            this.checkCurrentlyOpenOnWorkstationField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=2)]
    public int CheckEmployeeObjectNum {
        get {
            return this.checkEmployeeObjectNumField;
        }
        set {
            this.checkEmployeeObjectNumField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=3)]
    public string CheckID {
        get {
            return this.checkIDField;
        }
        set {
            this.checkIDField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=4)]
    public short CheckInsufficientBeverage {
        get {
            return this.checkInsufficientBeverageField;
        }
        set {
            this.checkInsufficientBeverageField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=5)]
    public short CheckInTraining {
        get {
            return this.checkInTrainingField;
        }
        set {
            this.checkInTrainingField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=6)]
    public short CheckIsDelayedOrder {
        get {
            return this.checkIsDelayedOrderField;
        }
        set {
            this.checkIsDelayedOrderField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=7)]
    public short CheckIsFutureOrder {
        get {
            return this.checkIsFutureOrderField;
        }
        set {
            this.checkIsFutureOrderField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=8)]
    public System.DateTime CheckLastServiceTime {
        get {
            return this.checkLastServiceTimeField;
        }
        set {
            this.checkLastServiceTimeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=9)]
    public int CheckLastWorkstationOwner {
        get {
            return this.checkLastWorkstationOwnerField;
        }
        set {
            this.checkLastWorkstationOwnerField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=10)]
    public int CheckNum {
        get {
            return this.checkNumField;
        }
        set {
            this.checkNumField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=11)]
    public System.DateTime CheckOpenTime {
        get {
            return this.checkOpenTimeField;
        }
        set {
            this.checkOpenTimeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=12)]
    public int CheckOrderType {
        get {
            return this.checkOrderTypeField;
        }
        set {
            this.checkOrderTypeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=13)]
    public int CheckRevenueCenterObjectNum {
        get {
            return this.checkRevenueCenterObjectNumField;
        }
        set {
            this.checkRevenueCenterObjectNumField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=14)]
    public int CheckSeq {
        get {
            return this.checkSeqField;
        }
        set {
            this.checkSeqField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=15)]
    public int CheckTableGroup {
        get {
            return this.checkTableGroupField;
        }
        set {
            this.checkTableGroupField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=16)]
    public int CheckTableObjectNum {
        get {
            return this.checkTableObjectNumField;
        }
        set {
            this.checkTableObjectNumField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=17)]
    public string CheckTotalDue {
        get {
            return this.checkTotalDueField;
        }
        set {
            this.checkTotalDueField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=18)]
    public short CheckTransferedToDriver {
        get {
            return this.checkTransferedToDriverField;
        }
        set {
            this.checkTransferedToDriverField = value;
        }
    }
}

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://micros-hosting.com/EGateway/")]
public class SimphonyPosApi_CheckRequest {
    
    private string vendorCodeField;
    
    private string checkGuidField;
    
    private int[] checkNumbersField;
    
    private int employeeObjectNumField;
    
    private int rvcObjectNumField;
    
    private int orderTypeIDField;
    
    private int[] kdsOrderStatusField;
    
    private System.DateTime lookUpStartDateField;
    
    private bool includeClosedCheckField;
    
    [System.Xml.Serialization.XmlElementAttribute(Order=0)]
    public string VendorCode {
        get {
            return this.vendorCodeField;
        }
        set {
            this.vendorCodeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=1)]
    public string CheckGuid {
        get {
            return this.checkGuidField;
        }
        set {
            this.checkGuidField = value;
        }
    }
    
    [System.Xml.Serialization.XmlArrayAttribute(Order=2)]
    public int[] CheckNumbers {
        get {
            return this.checkNumbersField;
        }
        set {
            this.checkNumbersField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=3)]
    public int EmployeeObjectNum {
        get {
            return this.employeeObjectNumField;
        }
        set {
            this.employeeObjectNumField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=4)]
    public int RvcObjectNum {
        get {
            return this.rvcObjectNumField;
        }
        set {
            this.rvcObjectNumField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=5)]
    public int OrderTypeID {
        get {
            return this.orderTypeIDField;
        }
        set {
            this.orderTypeIDField = value;
        }
    }
    
    [System.Xml.Serialization.XmlArrayAttribute(Order=6)]
    public int[] KdsOrderStatus {
        get {
            return this.kdsOrderStatusField;
        }
        set {
            this.kdsOrderStatusField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=7)]
    public System.DateTime LookUpStartDate {
        get {
            return this.lookUpStartDateField;
        }
        set {
            this.lookUpStartDateField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=8)]
    public bool IncludeClosedCheck {
        get {
            return this.includeClosedCheckField;
        }
        set {
            this.includeClosedCheckField = value;
        }
    }
}

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://micros-hosting.com/EGateway/")]
public class SimphonyPosApi_OpenChecks {
    
    private SimphonyPosApi_OperationalResult operationalResultField;
    
    private SimphonyPosApi_CheckSummary[] checkSummaryField;
    
    [System.Xml.Serialization.XmlElementAttribute(Order=0)]
    public SimphonyPosApi_OperationalResult OperationalResult {
        get {
            return this.operationalResultField;
        }
        set {
            this.operationalResultField = value;
        }
    }
    
    [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
    public SimphonyPosApi_CheckSummary[] CheckSummary {
        get {
            return this.checkSummaryField;
        }
        set {
            this.checkSummaryField = value;
        }
    }
}

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://micros-hosting.com/EGateway/")]
public class SimphonyPosApi_CheckPrintResponse {
    
    private SimphonyPosApi_OperationalResult operationalResultField;
    
    private string[] checkPrintLinesField;
    
    [System.Xml.Serialization.XmlElementAttribute(Order=0)]
    public SimphonyPosApi_OperationalResult OperationalResult {
        get {
            return this.operationalResultField;
        }
        set {
            this.operationalResultField = value;
        }
    }
    
    [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
    public string[] CheckPrintLines {
        get {
            return this.checkPrintLinesField;
        }
        set {
            this.checkPrintLinesField = value;
        }
    }
}

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://micros-hosting.com/EGateway/")]
public class SimphonyPrintApi_PrintJobStatus {
    
    private SimphonyPrintApi_Status statusField;
    
    private int[] printJobListField;
    
    private SimphonyPosApi_OperationalResult operationalResultField;
    
    private string statusMsgField;
    
    private string systemStatusMsgField;
    
    [System.Xml.Serialization.XmlElementAttribute(Order=0)]
    public SimphonyPrintApi_Status Status {
        get {
            return this.statusField;
        }
        set {
            this.statusField = value;
        }
    }
    
    [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
    public int[] PrintJobList {
        get {
            return this.printJobListField;
        }
        set {
            this.printJobListField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=2)]
    public SimphonyPosApi_OperationalResult OperationalResult {
        get {
            return this.operationalResultField;
        }
        set {
            this.operationalResultField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=3)]
    public string StatusMsg {
        get {
            return this.statusMsgField;
        }
        set {
            this.statusMsgField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=4)]
    public string SystemStatusMsg {
        get {
            return this.systemStatusMsgField;
        }
        set {
            this.systemStatusMsgField = value;
        }
    }
}

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://micros-hosting.com/EGateway/")]
public class SimphonyPosApi_EPayment {
    
    private EAccountDataSource accountDataSourceField;
    
    private EAccountType accountTypeField;
    
    private string acctNumberField;
    
    private string addressVerificationField;
    
    private string authorizationCodeField;
    
    private string baseAmountField;
    
    private string cashBackAmountField;
    
    private string cVVNumberField;
    
    private string deviceIdField;
    
    private System.DateTime expirationDateField;
    
    private string interfaceNameField;
    
    private short issueNumberField;
    
    private string keySerialNumField;
    
    private EPaymentDirective paymentCommandField;
    
    private string pinBlockField;
    
    private System.DateTime startDateField;
    
    private string svcAccountTypeField;
    
    private string svcResponseField;
    
    private string tipAmountField;
    
    private string track1DataField;
    
    private string track2DataField;
    
    private string track3DataField;
    
    [System.Xml.Serialization.XmlElementAttribute(Order=0)]
    public EAccountDataSource AccountDataSource {
        get {
            return this.accountDataSourceField;
        }
        set {
            this.accountDataSourceField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=1)]
    public EAccountType AccountType {
        get {
            return this.accountTypeField;
        }
        set {
            this.accountTypeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=2)]
    public string AcctNumber {
        get {
            return this.acctNumberField;
        }
        set {
            this.acctNumberField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=3)]
    public string AddressVerification {
        get {
            return this.addressVerificationField;
        }
        set {
            this.addressVerificationField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=4)]
    public string AuthorizationCode {
        get {
            return this.authorizationCodeField;
        }
        set {
            this.authorizationCodeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=5)]
    public string BaseAmount {
        get {
            return this.baseAmountField;
        }
        set {
            this.baseAmountField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=6)]
    public string CashBackAmount {
        get {
            return this.cashBackAmountField;
        }
        set {
            this.cashBackAmountField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=7)]
    public string CVVNumber {
        get {
            return this.cVVNumberField;
        }
        set {
            this.cVVNumberField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=8)]
    public string DeviceId {
        get {
            return this.deviceIdField;
        }
        set {
            this.deviceIdField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=9)]
    public System.DateTime ExpirationDate {
        get {
            return this.expirationDateField;
        }
        set {
            this.expirationDateField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=10)]
    public string InterfaceName {
        get {
            return this.interfaceNameField;
        }
        set {
            this.interfaceNameField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=11)]
    public short IssueNumber {
        get {
            return this.issueNumberField;
        }
        set {
            this.issueNumberField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=12)]
    public string KeySerialNum {
        get {
            return this.keySerialNumField;
        }
        set {
            this.keySerialNumField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=13)]
    public EPaymentDirective PaymentCommand {
        get {
            return this.paymentCommandField;
        }
        set {
            this.paymentCommandField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=14)]
    public string PinBlock {
        get {
            return this.pinBlockField;
        }
        set {
            this.pinBlockField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=15)]
    public System.DateTime StartDate {
        get {
            return this.startDateField;
        }
        set {
            this.startDateField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=16)]
    public string SvcAccountType {
        get {
            return this.svcAccountTypeField;
        }
        set {
            this.svcAccountTypeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=17)]
    public string SvcResponse {
        get {
            return this.svcResponseField;
        }
        set {
            this.svcResponseField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=18)]
    public string TipAmount {
        get {
            return this.tipAmountField;
        }
        set {
            this.tipAmountField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=19)]
    public string Track1Data {
        get {
            return this.track1DataField;
        }
        set {
            this.track1DataField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=20)]
    public string Track2Data {
        get {
            return this.track2DataField;
        }
        set {
            this.track2DataField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=21)]
    public string Track3Data {
        get {
            return this.track3DataField;
        }
        set {
            this.track3DataField = value;
        }
    }
}

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://micros-hosting.com/EGateway/")]
public class SimphonyPosApi_TmedDetailItemEx {
    
    private SimphonyPosApi_EPayment tmedEPaymentField;
    
    private int tmedObjectNumField;
    
    private string tmedPartialPaymentField;
    
    private string tmedReferenceField;
    
    [System.Xml.Serialization.XmlElementAttribute(Order=0)]
    public SimphonyPosApi_EPayment TmedEPayment {
        get {
            return this.tmedEPaymentField;
        }
        set {
            this.tmedEPaymentField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=1)]
    public int TmedObjectNum {
        get {
            return this.tmedObjectNumField;
        }
        set {
            this.tmedObjectNumField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=2)]
    public string TmedPartialPayment {
        get {
            return this.tmedPartialPaymentField;
        }
        set {
            this.tmedPartialPaymentField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=3)]
    public string TmedReference {
        get {
            return this.tmedReferenceField;
        }
        set {
            this.tmedReferenceField = value;
        }
    }
}

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://micros-hosting.com/EGateway/")]
public class SimphonyPosApi_GuestCheck {
    
    private SimphonyPosApi_OperationalResult operationalResultField;
    
    private System.DateTime checkDateToFireField;
    
    private int checkEmployeeObjectNumField;
    
    private int checkGuestCountField;
    
    private string checkIDField;
    
    private int checkNumField;
    
    private int checkOrderTypeField;
    
    private long checkRevenueCenterIDField;
    
    private int checkSeqField;
    
    private int checkStatusBitsField;
    
    private int checkTableObjectNumField;
    
    private string[] pCheckInfoLinesField;
    
    private int[] pPrintJobIdsField;
    
    private int eventObjectNumField;
    
    [System.Xml.Serialization.XmlElementAttribute(Order=0)]
    public SimphonyPosApi_OperationalResult OperationalResult {
        get {
            return this.operationalResultField;
        }
        set {
            this.operationalResultField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=1)]
    public System.DateTime CheckDateToFire {
        get {
            return this.checkDateToFireField;
        }
        set {
            this.checkDateToFireField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=2)]
    public int CheckEmployeeObjectNum {
        get {
            return this.checkEmployeeObjectNumField;
        }
        set {
            this.checkEmployeeObjectNumField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=3)]
    public int CheckGuestCount {
        get {
            return this.checkGuestCountField;
        }
        set {
            this.checkGuestCountField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=4)]
    public string CheckID {
        get {
            return this.checkIDField;
        }
        set {
            this.checkIDField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=5)]
    public int CheckNum {
        get {
            return this.checkNumField;
        }
        set {
            this.checkNumField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=6)]
    public int CheckOrderType {
        get {
            return this.checkOrderTypeField;
        }
        set {
            this.checkOrderTypeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=7)]
    public long CheckRevenueCenterID {
        get {
            return this.checkRevenueCenterIDField;
        }
        set {
            this.checkRevenueCenterIDField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=8)]
    public int CheckSeq {
        get {
            return this.checkSeqField;
        }
        set {
            this.checkSeqField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=9)]
    public int CheckStatusBits {
        get {
            return this.checkStatusBitsField;
        }
        set {
            this.checkStatusBitsField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=10)]
    public int CheckTableObjectNum {
        get {
            return this.checkTableObjectNumField;
        }
        set {
            this.checkTableObjectNumField = value;
        }
    }
    
    [System.Xml.Serialization.XmlArrayAttribute(Order=11)]
    public string[] PCheckInfoLines {
        get {
            return this.pCheckInfoLinesField;
        }
        set {
            this.pCheckInfoLinesField = value;
        }
    }
    
    [System.Xml.Serialization.XmlArrayAttribute(Order=12)]
    public int[] PPrintJobIds {
        get {
            return this.pPrintJobIdsField;
        }
        set {
            this.pPrintJobIdsField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=13)]
    public int EventObjectNum {
        get {
            return this.eventObjectNumField;
        }
        set {
            this.eventObjectNumField = value;
        }
    }
}

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://micros-hosting.com/EGateway/")]
public class SimphonyPosApi_ConfigInfo {
    
    private EConfigurationInfoType configurationInfoTypeIDField;
    
    private int startIndexField;
    
    private int maxRecordCountField;
    
    [System.Xml.Serialization.XmlElementAttribute(Order=0)]
    public EConfigurationInfoType ConfigurationInfoTypeID {
        get {
            return this.configurationInfoTypeIDField;
        }
        set {
            this.configurationInfoTypeIDField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=1)]
    public int StartIndex {
        get {
            return this.startIndexField;
        }
        set {
            this.startIndexField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=2)]
    public int MaxRecordCount {
        get {
            return this.maxRecordCountField;
        }
        set {
            this.maxRecordCountField = value;
        }
    }
}

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://micros-hosting.com/EGateway/")]
public class SimphonyPosApi_ConfigInfoRequest {
    
    private string vendorCodeField;
    
    private int employeeObjectNumberField;
    
    private int rVCObjectNumberField;
    
    private SimphonyPosApi_ConfigInfo[] configurationInfoField;
    
    [System.Xml.Serialization.XmlElementAttribute(Order=0)]
    public string VendorCode {
        get {
            return this.vendorCodeField;
        }
        set {
            this.vendorCodeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=1)]
    public int EmployeeObjectNumber {
        get {
            return this.employeeObjectNumberField;
        }
        set {
            this.employeeObjectNumberField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=2)]
    public int RVCObjectNumber {
        get {
            return this.rVCObjectNumberField;
        }
        set {
            this.rVCObjectNumberField = value;
        }
    }
    
    [System.Xml.Serialization.XmlArrayAttribute(Order=3)]
    public SimphonyPosApi_ConfigInfo[] ConfigurationInfo {
        get {
            return this.configurationInfoField;
        }
        set {
            this.configurationInfoField = value;
        }
    }
}

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://micros-hosting.com/EGateway/")]
public class SimphonyPosApi_ConfigInfoResponse {
    
    private SimphonyPosApi_OperationalResult operationalResultField;
    
    private EConfigurationInfoType[] configInfoTypeField;
    
    private string languageInformationField;
    
    private string servingPeriodField;
    
    private string serviceChargeField;
    
    private string versionField;
    
    private string menuLevelField;
    
    private string tenderMediaField;
    
    private string tablesField;
    
    private string revenueCentersField;
    
    private string revenueCenterParameterField;
    
    private string orderTypeField;
    
    private string majorGroupField;
    
    private string menuItemClassField;
    
    private string menuItemPriceField;
    
    private string employeesField;
    
    private string discountsField;
    
    private string currencyField;
    
    private string menuItemDefinitionsField;
    
    private string familyGroupsField;
    
    private string interfacesField;
    
    private string menuItemMastersField;
    
    private string menuItemSluField;
    
    private string mainMenuLevelField;
    
    private string subMenuLevelField;
    
    private string eventTypesField;
    
    private string eventSubTypesField;
    
    private string eventDefinitionsField;
    
    private string taxField;
    
    [System.Xml.Serialization.XmlElementAttribute(Order=0)]
    public SimphonyPosApi_OperationalResult OperationalResult {
        get {
            return this.operationalResultField;
        }
        set {
            this.operationalResultField = value;
        }
    }
    
    [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
    public EConfigurationInfoType[] ConfigInfoType {
        get {
            return this.configInfoTypeField;
        }
        set {
            this.configInfoTypeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=2)]
    public string LanguageInformation {
        get {
            return this.languageInformationField;
        }
        set {
            this.languageInformationField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=3)]
    public string ServingPeriod {
        get {
            return this.servingPeriodField;
        }
        set {
            this.servingPeriodField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=4)]
    public string ServiceCharge {
        get {
            return this.serviceChargeField;
        }
        set {
            this.serviceChargeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=5)]
    public string Version {
        get {
            return this.versionField;
        }
        set {
            this.versionField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=6)]
    public string MenuLevel {
        get {
            return this.menuLevelField;
        }
        set {
            this.menuLevelField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=7)]
    public string TenderMedia {
        get {
            return this.tenderMediaField;
        }
        set {
            this.tenderMediaField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=8)]
    public string Tables {
        get {
            return this.tablesField;
        }
        set {
            this.tablesField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=9)]
    public string RevenueCenters {
        get {
            return this.revenueCentersField;
        }
        set {
            this.revenueCentersField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=10)]
    public string RevenueCenterParameter {
        get {
            return this.revenueCenterParameterField;
        }
        set {
            this.revenueCenterParameterField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=11)]
    public string OrderType {
        get {
            return this.orderTypeField;
        }
        set {
            this.orderTypeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=12)]
    public string MajorGroup {
        get {
            return this.majorGroupField;
        }
        set {
            this.majorGroupField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=13)]
    public string MenuItemClass {
        get {
            return this.menuItemClassField;
        }
        set {
            this.menuItemClassField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=14)]
    public string MenuItemPrice {
        get {
            return this.menuItemPriceField;
        }
        set {
            this.menuItemPriceField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=15)]
    public string Employees {
        get {
            return this.employeesField;
        }
        set {
            this.employeesField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=16)]
    public string Discounts {
        get {
            return this.discountsField;
        }
        set {
            this.discountsField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=17)]
    public string Currency {
        get {
            return this.currencyField;
        }
        set {
            this.currencyField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=18)]
    public string MenuItemDefinitions {
        get {
            return this.menuItemDefinitionsField;
        }
        set {
            this.menuItemDefinitionsField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=19)]
    public string FamilyGroups {
        get {
            return this.familyGroupsField;
        }
        set {
            this.familyGroupsField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=20)]
    public string Interfaces {
        get {
            return this.interfacesField;
        }
        set {
            this.interfacesField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=21)]
    public string MenuItemMasters {
        get {
            return this.menuItemMastersField;
        }
        set {
            this.menuItemMastersField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=22)]
    public string MenuItemSlu {
        get {
            return this.menuItemSluField;
        }
        set {
            this.menuItemSluField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=23)]
    public string MainMenuLevel {
        get {
            return this.mainMenuLevelField;
        }
        set {
            this.mainMenuLevelField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=24)]
    public string SubMenuLevel {
        get {
            return this.subMenuLevelField;
        }
        set {
            this.subMenuLevelField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=25)]
    public string EventTypes {
        get {
            return this.eventTypesField;
        }
        set {
            this.eventTypesField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=26)]
    public string EventSubTypes {
        get {
            return this.eventSubTypesField;
        }
        set {
            this.eventSubTypesField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=27)]
    public string EventDefinitions {
        get {
            return this.eventDefinitionsField;
        }
        set {
            this.eventDefinitionsField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(Order=28)]
    public string Tax {
        get {
            return this.taxField;
        }
        set {
            this.taxField = value;
        }
    }
}
