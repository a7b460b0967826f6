namespace schemas.micros.com.RESPOS
{

/// <summary>
/// Everything you need to use a check.
/// </summary>
[global::System.Diagnostics.DebuggerStepThroughAttribute()]
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
[global::System.Runtime.Serialization.DataContractAttribute(Name="ResPosAPI_GuestCheck", Namespace="http://schemas.micros.com/RESPOS")]
public class ResPosAPI_GuestCheck : object, global::System.Runtime.Serialization.IExtensibleDataObject {
    
    /// <summary>
    /// Holds elements the service sends that this contract does not declare, so a check read and
    /// then sent back keeps them instead of dropping them. Replacing or clearing it loses that data
    /// on the next send.
    /// </summary>
    private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;
    
    /// <summary>
    /// CheckID and CheckTableObjectNum set no Order. They are written before every ordered member,
    /// in alphabetical order. Renaming either one can change where it appears in the XML.
    /// </summary>
    private string CheckIDField;
    
    private int CheckTableObjectNumField;
    
    private int CheckRevenueCenterObjectNumField;
    
    /// <summary>
    /// A short, always written because IsRequired is true. The value -1 is the void order type
    /// named in the property's own doc.
    /// </summary>
    private short CheckOrderTypeField;
    
    private int CheckEmployeeObjectNumField;
    
    private int CheckSeqField;
    
    private int CheckNumField;
    
    /// <summary>
    /// A DateTime cannot be null and IsRequired is true, so this element is always written. An
    /// unset value goes out as DateTime.MinValue (0001-01-01T00:00:00), not as an empty element.
    /// </summary>
    private System.DateTime CheckDateToFireField;
    
    /// <summary>
    /// A short, so anything above 32767 cannot be stored here. The value is always written, so an
    /// unset count goes out as 0.
    /// </summary>
    private short CheckGuestCountField;
    
    /// <summary>
    /// With EmitDefaultValue false, a null list leaves the element out. An empty list is still
    /// written, as an empty element with no string children.
    /// </summary>
    private ArrayOfString pCheckInfoLinesField;
    
    /// <summary>
    /// Always written, even at 0, because IsRequired is true.
    /// </summary>
    private int CheckStatusBitsField;
    
    /// <summary>
    /// If this is null the element is left out. Each id in the list is written as an int child
    /// element.
    /// </summary>
    private ArrayOfInt pPrintJobIdsField;
    
    /// <summary>
    /// Called by DataContractSerializer on both read and write. Leave the getter and setter as
    /// plain field access so unknown data passes through unchanged.
    /// </summary>
    public global::System.Runtime.Serialization.ExtensionDataObject ExtensionData {
        get {
            return this.extensionDataField;
        }
        set {
            this.extensionDataField = value;
        }
    }
    
    /// <summary>
    /// 
    ///
    ///This optional field must be supplied as an empty element if it is not used.
    ///
    ///This identification must be unique for that day in that revenue center.
    ///
    ///
    /// </summary>
    [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
    public string CheckID {
        // A null CheckID is left out of the XML. To send the empty element the property doc asks
        // for, set it to an empty string instead.
        get {
            return this.CheckIDField;
        }
        set {
            this.CheckIDField = value;
        }
    }
    
    /// <summary>
    /// 
    ///
    ///
    ///
    ///To void a check the check must already exist.
    ///
    ///
    /// </summary>
    [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
    public int CheckTableObjectNum {
        // IsRequired is true, so reading a message without this element throws a
        // SerializationException. An unset value is written as 0.
        get {
            return this.CheckTableObjectNumField;
        }
        set {
            this.CheckTableObjectNumField = value;
        }
    }
    
    /// <summary>
    /// 
    ///
    ///
    ///
    ///This value is optional on a new check.
    ///
    ///
    /// </summary>
    [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=2)]
    public int CheckRevenueCenterObjectNum {
        // Order 2 follows the two unordered members. If a value is set below 2, this element moves
        // ahead of the ones that use Order 3 and up.
        get {
            return this.CheckRevenueCenterObjectNumField;
        }
        set {
            this.CheckRevenueCenterObjectNumField = value;
        }
    }
    
    /// <summary>
    /// 
    ///
    ///This optional field must be supplied as an empty element if it is not used.
    ///
    ///Use Order Type -1 to void a check.
    ///
    ///
    /// </summary>
    [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=3)]
    public short CheckOrderType {
        get {
            return this.CheckOrderTypeField;
        }
        set {
            this.CheckOrderTypeField = value;
        }
    }
    
    /// <summary>
    /// 
    ///
    ///Designates the employee who opened the check.
    ///
    ///This value is optional on check update for void operation.  It must be 0 for that operation.
    ///
    ///
    /// </summary>
    [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=4)]
    public int CheckEmployeeObjectNum {
        // For a void, the property doc asks for 0. That is also what an unset int writes, since
        // the element is always emitted.
        get {
            return this.CheckEmployeeObjectNumField;
        }
        set {
            this.CheckEmployeeObjectNumField = value;
        }
    }
    
    /// <summary>
    /// 
    ///This ordinal must be unique for the check number.
    ///
    ///
    /// </summary>
    [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=5)]
    public int CheckSeq {
        // Written as 0 when unset. Callers that need a unique ordinal per check number must set it
        // themselves.
        get {
            return this.CheckSeqField;
        }
        set {
            this.CheckSeqField = value;
        }
    }
    
    /// <summary>
    /// 
    ///
    ///
    ///
    ///This must only be used if the workstation is operating using an offline manual check number.
    ///
    ///Supplying a zero value will cause the POS service to return an error.
    ///
    ///
    ///
    ///Use CheckID to track a suspended check.
    ///
    ///Warning:  Ensure that the check numbers do not collide with the POS generated check numbers.
    ///
    ///This could cause undetermined business logic.
    ///
    ///
    /// </summary>
    [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=6)]
    public int CheckNum {
        // An unset int writes 0, and the property doc says 0 causes an error. Set this before
        // sending whenever the element is sent.
        get {
            return this.CheckNumField;
        }
        set {
            this.CheckNumField = value;
        }
    }
    
    /// <summary>
    /// 
    ///
    ///This optional value must be supplied as an empty element if it is not used.
    ///
    ///The value cannot be in the past if the value is supplied.
    ///
    ///
    /// </summary>
    [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=7)]
    public System.DateTime CheckDateToFire {
        // The serializer does not check that the date is in the future. It also does not adjust
        // time zones beyond what the DateTime's Kind implies when it is written.
        get {
            return this.CheckDateToFireField;
        }
        set {
            this.CheckDateToFireField = value;
        }
    }
    
    /// <summary>
    /// 
    ///
    ///
    ///
    ///Value must be 0 and greater.
    ///
    ///
    /// </summary>
    [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=8)]
    public short CheckGuestCount {
        get {
            return this.CheckGuestCountField;
        }
        set {
            this.CheckGuestCountField = value;
        }
    }
    
    /// <summary>
    /// 
    ///
    ///10 line maximum collection.
    ///
    ///Each line is 27 character maximum.
    ///
    ///
    /// </summary>
    [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
    public ArrayOfString pCheckInfoLines {
        // The 10-line and 27-character limits are not enforced here. The list accepts any count
        // and any string length.
        get {
            return this.pCheckInfoLinesField;
        }
        set {
            this.pCheckInfoLinesField = value;
        }
    }
    
    /// <summary>
    /// 
    ///Reserved for future use.
    ///
    ///
    /// </summary>
    [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=10)]
    public int CheckStatusBits {
        // Always written, even though the value is reserved, so a receiver that requires the
        // element still gets it.
        get {
            return this.CheckStatusBitsField;
        }
        set {
            this.CheckStatusBitsField = value;
        }
    }
    
    /// <summary>
    /// 
    ///Reserved for future use.
    ///
    ///
    /// </summary>
    [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=11)]
    public ArrayOfInt pPrintJobIds {
        get {
            return this.pPrintJobIdsField;
        }
        set {
            this.pPrintJobIdsField = value;
        }
    }
}

/// <summary>
/// 
///An Array of Strings
///
///
/// </summary>
[global::System.Diagnostics.DebuggerStepThroughAttribute()]
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
[global::System.Runtime.Serialization.CollectionDataContractAttribute(Name="ArrayOfString", Namespace="http://schemas.micros.com/RESPOS", ItemName="string")]
public class ArrayOfString : global::System.Collections.Generic.List<string> {
}

/// <summary>
/// 
///An Array of Integers
///
///
/// </summary>
[global::System.Diagnostics.DebuggerStepThroughAttribute()]
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
[global::System.Runtime.Serialization.CollectionDataContractAttribute(Name="ArrayOfInt", Namespace="http://schemas.micros.com/RESPOS", ItemName="int")]
public class ArrayOfInt : global::System.Collections.Generic.List<int> {
}

/// <summary>
/// 
///Used to contain a single tender media payment.
///
///
/// </summary>
[global::System.Diagnostics.DebuggerStepThroughAttribute()]
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
[global::System.Runtime.Serialization.DataContractAttribute(Name="ResPosAPI_TmedDetailItem", Namespace="http://schemas.micros.com/RESPOS")]
public class ResPosAPI_TmedDetailItem : object, global::System.Runtime.Serialization.IExtensibleDataObject {
    
    /// <summary>
    /// Same round-trip role as the other ExtensionData fields: undeclared elements from the service
    /// are kept and re-sent.
    /// </summary>
    private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;
    
    private int TmedObjectNumField;
    
    /// <summary>
    /// TmedObjectNum, TmedPartialPayment and TmedReference have no Order, so they are written
    /// alphabetically in that order before TmedCreditCard at Order 3.
    /// </summary>
    private string TmedPartialPaymentField;
    
    /// <summary>
    /// Set this to an empty string, not null, to send the empty element the property doc requires.
    /// </summary>
    private string TmedReferenceField;
    
    /// <summary>
    /// IsRequired is true together with EmitDefaultValue false. Serializing this item while the
    /// card is null throws, because the serializer may neither omit the element nor write its null
    /// value.
    /// </summary>
    private ResPosAPI_CreditCard TmedCreditCardField;
    
    public global::System.Runtime.Serialization.ExtensionDataObject ExtensionData {
        get {
            return this.extensionDataField;
        }
        set {
            this.extensionDataField = value;
        }
    }
    
    /// <summary>
    /// 
    ///Designated tender media.
    ///
    ///
    /// </summary>
    [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
    public int TmedObjectNum {
        // Always written, so an unset tender media number goes out as 0.
        get {
            return this.TmedObjectNumField;
        }
        set {
            this.TmedObjectNumField = value;
        }
    }
    
    /// <summary>
    /// 
    ///Optional string containing a string mathematical expression.  If not supplied defaults to
    ///
    ///takeing the full amount of the tender held in the activePmedAmounts property.  If supplied, empty element
    ///
    ///will default to the same behaviour.
    ///
    ///
    /// </summary>
    [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
    public string TmedPartialPayment {
        get {
            return this.TmedPartialPaymentField;
        }
        set {
            this.TmedPartialPaymentField = value;
        }
    }
    
    /// <summary>
    /// 
    ///
    ///
    ///This optional field must be supplied as an empty element if it is not used.
    ///
    ///
    /// </summary>
    [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
    public string TmedReference {
        get {
            return this.TmedReferenceField;
        }
        set {
            this.TmedReferenceField = value;
        }
    }
    
    /// <summary>
    /// 
    ///Credit card information.  Can be used for credit.
    ///
    ///
    /// </summary>
    [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=3)]
    public ResPosAPI_CreditCard TmedCreditCard {
        // Set a ResPosAPI_CreditCard before sending. A null here stops the whole message from
        // serializing.
        get {
            return this.TmedCreditCardField;
        }
        set {
            this.TmedCreditCardField = value;
        }
    }
}

/// <summary>
/// 
///Container for API credit card payment information.
///
///
/// </summary>
[global::System.Diagnostics.DebuggerStepThroughAttribute()]
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
[global::System.Runtime.Serialization.DataContractAttribute(Name="ResPosAPI_CreditCard", Namespace="http://schemas.micros.com/RESPOS")]
public class ResPosAPI_CreditCard : object, global::System.Runtime.Serialization.IExtensibleDataObject {
    
    /// <summary>
    /// Keeps undeclared card elements across a read and a re-send.
    /// </summary>
    private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;
    
    /// <summary>
    /// The property doc says either this or track data is required. Nothing in this class checks
    /// that at least one of them is set.
    /// </summary>
    private string CCAcctNumberField;
    
    /// <summary>
    /// Always written because DateTime is a value type and IsRequired is true. An unset expiry goes
    /// out as DateTime.MinValue, not as an empty element.
    /// </summary>
    private System.DateTime CCExpirationDateField;
    
    /// <summary>
    /// Set to an empty string, not null, to send the empty element the property doc asks for.
    /// </summary>
    private string CCAuthorizationCodeField;
    
    /// <summary>
    /// Same as the expiry: an unset start date serializes as DateTime.MinValue.
    /// </summary>
    private System.DateTime CCStartDateField;
    
    /// <summary>
    /// Always written, so an unused issue number goes out as 0, not as an empty element.
    /// </summary>
    private short CCIssueNumberField;
    
    private string CCTrack1DataField;
    
    private string CCTrack2DataField;
    
    private string CCTrack3DataField;
    
    /// <summary>
    /// Amounts are strings so no decimal rounding happens on this side. The text must be numeric
    /// for the service to use it. Null omits the element, which the property doc says falls back to
    /// the check amount.
    /// </summary>
    private string CCBaseAmountField;
    
    /// <summary>
    /// The tip travels as text like the base amount. The property doc says a value of 0 lets the
    /// service return tender prompts.
    /// </summary>
    private string CCTipAmountField;
    
    private string CCCVVNumberField;
    
    /// <summary>
    /// The zip code and address go in one string, joined by "|", for example "12345|1 Main St". An
    /// empty string sends the empty element, while null omits it.
    /// </summary>
    private string CCAddressVerificationField;
    
    public global::System.Runtime.Serialization.ExtensionDataObject ExtensionData {
        get {
            return this.extensionDataField;
        }
        set {
            this.extensionDataField = value;
        }
    }
    
    /// <summary>
    /// 
    ///Either account number or track info is required.
    ///
    ///
    /// </summary>
    [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
    public string CCAcctNumber {
        get {
            return this.CCAcctNumberField;
        }
        set {
            this.CCAcctNumberField = value;
        }
    }
    
    /// <summary>
    /// 
    ///
    ///
    ///
    ///This optional field must be supplied as an empty element if it is not used.
    ///
    ///
    /// </summary>
    [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
    public System.DateTime CCExpirationDate {
        get {
            return this.CCExpirationDateField;
        }
        set {
            this.CCExpirationDateField = value;
        }
    }
    
    /// <summary>
    /// 
    ///
    ///This optional field must be supplied as an empty element if it is not used.
    ///
    ///
    /// </summary>
    [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
    public string CCAuthorizationCode {
        get {
            return this.CCAuthorizationCodeField;
        }
        set {
            this.CCAuthorizationCodeField = value;
        }
    }
    
    /// <summary>
    /// 
    ///
    ///
    ///This optional field must be supplied as an empty element if it is not used.
    ///
    ///
    /// </summary>
    [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=3)]
    public System.DateTime CCStartDate {
        get {
            return this.CCStartDateField;
        }
        set {
            this.CCStartDateField = value;
        }
    }
    
    /// <summary>
    /// 
    ///This optional field must be supplied as an empty element if it is not used.
    ///
    ///
    /// </summary>
    [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=4)]
    public short CCIssueNumber {
        get {
            return this.CCIssueNumberField;
        }
        set {
            this.CCIssueNumberField = value;
        }
    }
    
    /// <summary>
    /// 
    ///Use when supplying encrypted media information.
    ///
    ///
    /// </summary>
    [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
    public string CCTrack1Data {
        get {
            return this.CCTrack1DataField;
        }
        set {
            this.CCTrack1DataField = value;
        }
    }
    
    /// <summary>
    /// 
    ///Use when supplying encrypted media information.
    ///
    ///
    /// </summary>
    [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
    public string CCTrack2Data {
        get {
            return this.CCTrack2DataField;
        }
        set {
            this.CCTrack2DataField = value;
        }
    }
    
    /// <summary>
    /// 
    ///Use when supplying encrypted media information.
    ///
    ///
    /// </summary>
    [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
    public string CCTrack3Data {
        get {
            return this.CCTrack3DataField;
        }
        set {
            this.CCTrack3DataField = value;
        }
    }
    
    /// <summary>
    /// 
    ///This optional number will default to the amount of the check.
    ///
    ///
    /// </summary>
    [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
    public string CCBaseAmount {
        get {
            return this.CCBaseAmountField;
        }
        set {
            this.CCBaseAmountField = value;
        }
    }
    
    /// <summary>
    /// 
    ///This field will be included in the Base amount.
    ///
    ///If this value is 0 and the employee needs to specify a tip amount then the tender prompts will be returned.
    ///
    ///If the approved result is true then the tip amount will be an addition to the check at the time of tender.
    ///
    ///This field will be ignored if the POS tip entry mechanism is enabled.
    ///
    ///
    /// </summary>
    [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
    public string CCTipAmount {
        get {
            return this.CCTipAmountField;
        }
        set {
            this.CCTipAmountField = value;
        }
    }
    
    /// <summary>
    /// 
    ///Card Verification Value or Card Validation Code.
    ///
    ///Contains the additional 3 or 4 digit code on the back of the credit card or the front in the case of AMEX.
    ///
    ///
    /// </summary>
    [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=10)]
    public string CCCVVNumber {
        get {
            return this.CCCVVNumberField;
        }
        set {
            this.CCCVVNumberField = value;
        }
    }
    
    /// <summary>
    /// 
    ///Address verification information containing Zip code and the address separated by the "|" character.
    ///
    ///Supply an empty element if it is not being used.
    ///
    ///
    /// </summary>
    [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=11)]
    public string CCAddressVerification {
        get {
            return this.CCAddressVerificationField;
        }
        set {
            this.CCAddressVerificationField = value;
        }
    }
}

/// <summary>
/// 
///Used to contain a single tender media payment.
///
///
/// </summary>
[global::System.Diagnostics.DebuggerStepThroughAttribute()]
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
[global::System.Runtime.Serialization.DataContractAttribute(Name="ResPosAPI_TmedDetailItemEx", Namespace="http://schemas.micros.com/RESPOS")]
public class ResPosAPI_TmedDetailItemEx : object, global::System.Runtime.Serialization.IExtensibleDataObject {
    
    /// <summary>
    /// Keeps undeclared elements across a read and a re-send, the same way as in
    /// ResPosAPI_TmedDetailItem.
    /// </summary>
    private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;
    
    private int TmedObjectNumField;
    
    /// <summary>
    /// Same rules as ResPosAPI_TmedDetailItem: the three unordered members come first,
    /// alphabetically, and null omits the element while an empty string sends it empty.
    /// </summary>
    private string TmedPartialPaymentField;
    
    private string TmedReferenceField;
    
    /// <summary>
    /// IsRequired is true and EmitDefaultValue is false, so serializing with a null EPayment
    /// throws. Always attach one before sending.
    /// </summary>
    private ResPosAPI_EPayment TmedEPaymentField;
    
    public global::System.Runtime.Serialization.ExtensionDataObject ExtensionData {
        get {
            return this.extensionDataField;
        }
        set {
            this.extensionDataField = value;
        }
    }
    
    /// <summary>
    /// 
    ///Designated tender media.
    ///
    ///
    /// </summary>
    [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
    public int TmedObjectNum {
        get {
            return this.TmedObjectNumField;
        }
        set {
            this.TmedObjectNumField = value;
        }
    }
    
    /// <summary>
    /// 
    ///Optional string containing a string mathematical expression.  If not supplied defaults to
    ///
    ///takeing the full amount of the tender held in the activePmedAmounts property.  If supplied, empty element
    ///
    ///will default to the same behaviour.
    ///
    ///
    /// </summary>
    [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
    public string TmedPartialPayment {
        get {
            return this.TmedPartialPaymentField;
        }
        set {
            this.TmedPartialPaymentField = value;
        }
    }
    
    /// <summary>
    /// 
    ///
    ///
    ///This optional field must be supplied as an empty element if it is not used.
    ///
    ///
    /// </summary>
    [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
    public string TmedReference {
        get {
            return this.TmedReferenceField;
        }
        set {
            this.TmedReferenceField = value;
        }
    }
    
    /// <summary>
    /// 
    ///Commoditized container for all payment information payengine eligable.
    ///
    ///
    /// </summary>
    [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, EmitDefaultValue=false, Order=3)]
    public ResPosAPI_EPayment TmedEPayment {
        // Must be non-null whenever this item is serialized.
        get {
            return this.TmedEPaymentField;
        }
        set {
            this.TmedEPaymentField = value;
        }
    }
}

/// <summary>
/// 
///Container for API payment information.
///
///
/// </summary>
[global::System.Diagnostics.DebuggerStepThroughAttribute()]
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
[global::System.Runtime.Serialization.DataContractAttribute(Name="ResPosAPI_EPayment", Namespace="http://schemas.micros.com/RESPOS")]
public class ResPosAPI_EPayment : object, global::System.Runtime.Serialization.IExtensibleDataObject {
    
    /// <summary>
    /// Keeps undeclared payment elements across a read and a re-send.
    /// </summary>
    private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;
    
    /// <summary>
    /// PaymentCommand has no Order, so it is written first. The members with Order 1 through 21
    /// follow in ascending order.
    /// </summary>
    private EPaymentDirective PaymentCommandField;
    
    /// <summary>
    /// Always written, with the same zero-value default as PaymentCommand.
    /// </summary>
    private EAccountDataSource AccountDataSourceField;
    
    private EAccountType AccountTypeField;
    
    private string AcctNumberField;
    
    /// <summary>
    /// Both dates below are always written, as DateTime.MinValue when unset. So they cannot be left
    /// out, even when the property doc says POS settings decide whether they are required.
    /// </summary>
    private System.DateTime ExpirationDateField;
    
    private string AuthorizationCodeField;
    
    private System.DateTime StartDateField;
    
    /// <summary>
    /// Always written, as 0 when unset.
    /// </summary>
    private short IssueNumberField;
    
    private string Track1DataField;
    
    private string Track2DataField;
    
    private string Track3DataField;
    
    /// <summary>
    /// Amounts are decimal text. Per the property doc, a null or empty BaseAmount becomes the
    /// balance minus the tip. For example, a balance of 20.00 with TipAmount "3.00" gives a base of
    /// 17.00.
    /// </summary>
    private string BaseAmountField;
    
    /// <summary>
    /// Null or empty is treated as zero, according to the property doc.
    /// </summary>
    private string TipAmountField;
    
    /// <summary>
    /// Null or empty is treated as zero, according to the property doc.
    /// </summary>
    private string CashBackAmountField;
    
    private string KeySerialNumField;
    
    private string DeviceIdField;
    
    private string PinBlockField;
    
    private string CVVNumberField;
    
    private string AddressVerificationField;
    
    private string InterfaceNameField;
    
    private string SvcResponseField;
    
    private string SvcAccountTypeField;
    
    public global::System.Runtime.Serialization.ExtensionDataObject ExtensionData {
        get {
            return this.extensionDataField;
        }
        set {
            this.extensionDataField = value;
        }
    }
    
    /// <summary>
    /// 
    ///Determines the action to take with the contained data.
    ///
    ///
    /// </summary>
    [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
    public EPaymentDirective PaymentCommand {
        get {
            return this.PaymentCommandField;
        }
        set {
            this.PaymentCommandField = value;
        }
    }
    
    /// <summary>
    /// 
    ///Data origin.  POS settings dictate where the POS payment interface will allow the API to get
    ///
    ///data from.
    ///
    ///
    /// </summary>
    [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=1)]
    public EAccountDataSource AccountDataSource {
        get {
            return this.AccountDataSourceField;
        }
        set {
            this.AccountDataSourceField = value;
        }
    }
    
    /// <summary>
    /// 
    ///Determines if data is a credit or debit card type.
    ///
    ///
    /// </summary>
    [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=2)]
    public EAccountType AccountType {
        get {
            return this.AccountTypeField;
        }
        set {
            this.AccountTypeField = value;
        }
    }
    
    /// <summary>
    /// 
    ///If dynamic input is used POS settings will determine if this element is required.
    ///
    ///
    /// </summary>
    [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
    public string AcctNumber {
        get {
            return this.AcctNumberField;
        }
        set {
            this.AcctNumberField = value;
        }
    }
    
    /// <summary>
    /// 
    ///If dynamic input is used POS settings will determine if this element is required.
    ///
    ///
    /// </summary>
    [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=4)]
    public System.DateTime ExpirationDate {
        get {
            return this.ExpirationDateField;
        }
        set {
            this.ExpirationDateField = value;
        }
    }
    
    /// <summary>
    /// 
    ///If dynamic input is used POS settings will determine if this element is required.
    ///
    ///
    /// </summary>
    [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
    public string AuthorizationCode {
        get {
            return this.AuthorizationCodeField;
        }
        set {
            this.AuthorizationCodeField = value;
        }
    }
    
    /// <summary>
    /// 
    ///If dynamic input is used POS settings will determine if this element is required.
    ///
    ///
    /// </summary>
    [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=6)]
    public System.DateTime StartDate {
        get {
            return this.StartDateField;
        }
        set {
            this.StartDateField = value;
        }
    }
    
    /// <summary>
    /// 
    ///If dynamic input is used POS settings will determine if this element is required.
    ///
    ///
    /// </summary>
    [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=7)]
    public short IssueNumber {
        get {
            return this.IssueNumberField;
        }
        set {
            this.IssueNumberField = value;
        }
    }
    
    /// <summary>
    /// 
    ///Swiped media track 1 data.
    ///
    ///
    /// </summary>
    [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
    public string Track1Data {
        get {
            return this.Track1DataField;
        }
        set {
            this.Track1DataField = value;
        }
    }
    
    /// <summary>
    /// 
    ///Swiped media track 2 data.
    ///
    ///
    /// </summary>
    [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
    public string Track2Data {
        get {
            return this.Track2DataField;
        }
        set {
            this.Track2DataField = value;
        }
    }
    
    /// <summary>
    /// 
    ///Swiped media track 3 data.
    ///
    ///
    /// </summary>
    [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=10)]
    public string Track3Data {
        get {
            return this.Track3DataField;
        }
        set {
            this.Track3DataField = value;
        }
    }
    
    /// <summary>
    /// 
    ///Base amount of the transaction as a string for precision accuracy.
    ///
    ///If not supplied or empty element defaults to Check balance amount minus Tip Amount.
    ///
    ///
    /// </summary>
    [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=11)]
    public string BaseAmount {
        get {
            return this.BaseAmountField;
        }
        set {
            this.BaseAmountField = value;
        }
    }
    
    /// <summary>
    /// 
    ///Tip amount of the transaction as a string for precision accuracy.
    ///
    ///If not supplied or empty element defaults to zero.
    ///
    ///
    /// </summary>
    [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=12)]
    public string TipAmount {
        get {
            return this.TipAmountField;
        }
        set {
            this.TipAmountField = value;
        }
    }
    
    /// <summary>
    /// 
    ///Cashback amount of the transaction as a string for precision accuracy.
    ///
    ///If not supplied or empty element defaults to zero.
    ///
    ///
    /// </summary>
    [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=13)]
    public string CashBackAmount {
        get {
            return this.CashBackAmountField;
        }
        set {
            this.CashBackAmountField = value;
        }
    }
    
    /// <summary>
    /// 
    ///PIN Pad serial number.
    ///
    ///
    /// </summary>
    [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=14)]
    public string KeySerialNum {
        get {
            return this.KeySerialNumField;
        }
        set {
            this.KeySerialNumField = value;
        }
    }
    
    /// <summary>
    /// 
    ///Serial number of the device swiping the card.
    ///
    ///
    /// </summary>
    [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=15)]
    public string DeviceId {
        get {
            return this.DeviceIdField;
        }
        set {
            this.DeviceIdField = value;
        }
    }
    
    /// <summary>
    /// 
    ///Specifies the custormers encrypted pin.
    ///
    ///
    /// </summary>
    [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=16)]
    public string PinBlock {
        get {
            return this.PinBlockField;
        }
        set {
            this.PinBlockField = value;
        }
    }
    
    /// <summary>
    /// 
    ///Card verification vlaue provided by the device or entered manually.
    ///
    ///
    /// </summary>
    [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=17)]
    public string CVVNumber {
        get {
            return this.CVVNumberField;
        }
        set {
            this.CVVNumberField = value;
        }
    }
    
    /// <summary>
    /// 
    ///Supplies AVS information provided by a device or entered manually.
    ///
    ///
    /// </summary>
    [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=18)]
    public string AddressVerification {
        get {
            return this.AddressVerificationField;
        }
        set {
            this.AddressVerificationField = value;
        }
    }
    
    /// <summary>
    /// 
    ///Intarchange interface string.
    ///
    ///
    /// </summary>
    [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=19)]
    public string InterfaceName {
        get {
            return this.InterfaceNameField;
        }
        set {
            this.InterfaceNameField = value;
        }
    }
    
    /// <summary>
    /// 
    ///string holding the payment capture service's response.
    ///
    ///
    /// </summary>
    [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=20)]
    public string SvcResponse {
        get {
            return this.SvcResponseField;
        }
        set {
            this.SvcResponseField = value;
        }
    }
    
    /// <summary>
    /// 
    ///Free from string for stored value card account type.
    ///
    ///
    /// </summary>
    [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=21)]
    public string SvcAccountType {
        get {
            return this.SvcAccountTypeField;
        }
        set {
            this.SvcAccountTypeField = value;
        }
    }
}

/// <summary>
/// 
///Simple status container for print job status.
///
///
/// </summary>
[global::System.Diagnostics.DebuggerStepThroughAttribute()]
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
[global::System.Runtime.Serialization.DataContractAttribute(Name="ResPrintAPI_PrintJobStatus", Namespace="http://schemas.micros.com/RESPOS")]
public class ResPrintAPI_PrintJobStatus : object, global::System.Runtime.Serialization.IExtensibleDataObject {
    
    /// <summary>
    /// Keeps undeclared status elements across a read and a re-send.
    /// </summary>
    private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;
    
    /// <summary>
    /// Always written. StatusMsg and SystemStatusMsg have no Order, so all three are written
    /// alphabetically: Status, StatusMsg, SystemStatusMsg.
    /// </summary>
    private ResPrintAPI_Status StatusField;
    
    /// <summary>
    /// Null leaves the element out. Check for null before reading the text.
    /// </summary>
    private string StatusMsgField;

    /// <summary>
    /// According to the property doc, this is the usual place to look for error detail. It may be
    /// null when the service sends nothing.
    /// </summary>
    private string SystemStatusMsgField;
    
    public global::System.Runtime.Serialization.ExtensionDataObject ExtensionData {
        get {
            return this.extensionDataField;
        }
        set {
            this.extensionDataField = value;
        }
    }
    
    /// <summary>
    /// 
    ///
    ///
    ///
    ///
    ///
    ///
    ///Error information pertaining to the last action taken by POS print engine.
    ///
    ///
    /// </summary>
    [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
    public ResPrintAPI_Status Status {
        get {
            return this.StatusField;
        }
        set {
            this.StatusField = value;
        }
    }
    
    /// <summary>
    /// 
    ///Differs from System status message in that POS exceptions will attach a simple string.
    ///
    ///If this string conatins data you can expect SystemStatusMsg to contain the exception message.
    ///
    ///The .Net exception will not contain message content for 99% of the currently defined exeptions.
    ///
    ///
    /// </summary>
    [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
    public string StatusMsg {
        get {
            return this.StatusMsgField;
        }
        set {
            this.StatusMsgField = value;
        }
    }
    
    /// <summary>
    /// 
    ///Additional POS error information if applicable.
    ///
    ///This is the exception message slot and is the most common location to check for meaningfull error information.
    ///
    ///
    /// </summary>
    [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
    public string SystemStatusMsg {
        get {
            return this.SystemStatusMsgField;
        }
        set {
            this.SystemStatusMsgField = value;
        }
    }
}

/// <summary>
/// 
///Everything you need to read a check.
///
///
/// </summary>
[global::System.Diagnostics.DebuggerStepThroughAttribute()]
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
[global::System.Runtime.Serialization.DataContractAttribute(Name="ResPosAPI_CheckSummary", Namespace="http://schemas.micros.com/RESPOS")]
public class ResPosAPI_CheckSummary : object, global::System.Runtime.Serialization.IExtensibleDataObject {
    
    /// <summary>
    /// Keeps undeclared summary elements across a read and a re-send.
    /// </summary>
    private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;
    
    /// <summary>
    /// CheckSeq has no Order, so it is written first. The rest follow by Order from 1 to 18.
    /// </summary>
    private int CheckSeqField;
    
    private int CheckNumField;
    
    private int CheckEmployeeObjectNumField;
    
    private int CheckRevenueCenterObjectNumField;
    
    private int CheckLastWorkstationOwnerField;
    
    private int CheckCurrentlyOpenOnWorkstationField;
    
    private int CheckTableObjectNumField;
    
    /// <summary>
    /// Both group and order type are shorts, always written. The property doc says an order type
    /// below 0 marks a void.
    /// </summary>
    private short CheckTableGroupField;
    
    private short CheckOrderTypeField;
    
    /// <summary>
    /// This comes back null when the element is absent, and as an empty string when the element is
    /// present but empty.
    /// </summary>
    private string CheckIDField;
    
    /// <summary>
    /// The total is numeric text. Parse it before comparing amounts, because comparing the strings
    /// directly orders "9.00" after "10.00".
    /// </summary>
    private string CheckTotalDueField;
    
    private System.DateTime CheckLastServiceTimeField;
    
    private System.DateTime CheckOpenTimeField;
    
    /// <summary>
    /// An unused auto-fire time comes back as whatever the service sends. If the element is empty,
    /// reading it as a DateTime fails.
    /// </summary>
    private System.DateTime CheckAutoFireTimeField;
    
    /// <summary>
    /// These five shorts are flags. Training and driver use 0 and 1. For delayed and future orders,
    /// the property docs say any value other than 0 means the flag is set, so test them with != 0.
    /// </summary>
    private short CheckInTrainingField;
    
    private short CheckInsufficientBeverageField;
    
    private short CheckTransferedToDriverField;
    
    private short CheckIsDelayedOrderField;
    
    private short CheckIsFutureOrderField;
    
    public global::System.Runtime.Serialization.ExtensionDataObject ExtensionData {
        get {
            return this.extensionDataField;
        }
        set {
            this.extensionDataField = value;
        }
    }
    
    /// <summary>
    /// 
    ///Ordinal to indentify the check by for release disposition if the multiple checks
    ///
    ///are in string with the same check ID.  Useful if for multiple call credit authorization
    ///
    ///on table service situations where the data source fires and holds check ID.
    ///
    ///
    ///
    ///Typically POS will contain one check in string per check ID.
    ///
    ///
    /// </summary>
    [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
    public int CheckSeq {
        get {
            return this.CheckSeqField;
        }
        set {
            this.CheckSeqField = value;
        }
    }
    
    /// <summary>
    /// 
    ///Check Number
    ///
    ///This number is used for identifying a check for manual entry.
    ///
    ///
    /// </summary>
    [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=1)]
    public int CheckNum {
        get {
            return this.CheckNumField;
        }
        set {
            this.CheckNumField = value;
        }
    }
    
    /// <summary>
    /// 
    ///The employee who opened the check.
    ///
    ///Typically an addpage check action will alter the CheckLastWorkstationOwner element.
    ///
    ///
    /// </summary>
    [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=2)]
    public int CheckEmployeeObjectNum {
        get {
            return this.CheckEmployeeObjectNumField;
        }
        set {
            this.CheckEmployeeObjectNumField = value;
        }
    }
    
    /// <summary>
    /// 
    ///Revenue center number for check that CheckLastWorkstationOwner keyed into.
    ///
    ///
    /// </summary>
    [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=3)]
    public int CheckRevenueCenterObjectNum {
        get {
            return this.CheckRevenueCenterObjectNumField;
        }
        set {
            this.CheckRevenueCenterObjectNumField = value;
        }
    }
    
    /// <summary>
    /// 
    ///Workstation number that last accessed check.
    ///
    ///This value is typically the same as CheckCurrentlyOpenOnWorkstation.
    ///
    ///
    /// </summary>
    [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=4)]
    public int CheckLastWorkstationOwner {
        get {
            return this.CheckLastWorkstationOwnerField;
        }
        set {
            this.CheckLastWorkstationOwnerField = value;
        }
    }
    
    /// <summary>
    /// 
    ///This value describes what terminal has the ownership of the check.
    ///
    ///
    /// </summary>
    [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=5)]
    public int CheckCurrentlyOpenOnWorkstation {
        get {
            return this.CheckCurrentlyOpenOnWorkstationField;
        }
        set {
            this.CheckCurrentlyOpenOnWorkstationField = value;
        }
    }
    
    /// <summary>
    /// 
    ///The table this check is opened on.
    ///
    /// </summary>
    [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=6)]
    public int CheckTableObjectNum {
        get {
            return this.CheckTableObjectNumField;
        }
        set {
            this.CheckTableObjectNumField = value;
        }
    }
    
    /// <summary>
    /// 
    ///The service lane  or area number that the check is in.
    ///
    ///
    /// </summary>
    [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=7)]
    public short CheckTableGroup {
        get {
            return this.CheckTableGroupField;
        }
        set {
            this.CheckTableGroupField = value;
        }
    }
    
    /// <summary>
    /// 
    ///The order type associated with the check.
    ///
    ///Type 0 is the typical type for a standard check.  Order types less then 0 are void orders.  Order types greater than 0 are control types.
    ///
    ///
    /// </summary>
    [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=8)]
    public short CheckOrderType {
        get {
            return this.CheckOrderTypeField;
        }
        set {
            this.CheckOrderTypeField = value;
        }
    }
    
    /// <summary>
    /// 
    ///If supplied by client the check will contain this property.  Otherwise the element will be an empty value.
    ///
    ///
    /// </summary>
    [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
    public string CheckID {
        get {
            return this.CheckIDField;
        }
        set {
            this.CheckIDField = value;
        }
    }
    
    /// <summary>
    /// 
    ///The current amount due on the check based on a string byte comparison.
    ///
    ///
    ///
    ///Null value or non numeric string will cause failures.
    ///
    ///
    ///
    ///Not to be confused with the check balance returned by the POS.
    ///
    ///
    /// </summary>
    [global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=10)]
    public string CheckTotalDue {
        get {
            return this.CheckTotalDueField;
        }
        set {
            this.CheckTotalDueField = value;
        }
    }
    
    /// <summary>
    /// 
    ///The last time the check was accessed.
    ///
    ///
    /// </summary>
    [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=11)]
    public System.DateTime CheckLastServiceTime {
        get {
            return this.CheckLastServiceTimeField;
        }
        set {
            this.CheckLastServiceTimeField = value;
        }
    }
    
    /// <summary>
    /// 
    ///The time the check was opened.
    ///
    ///
    /// </summary>
    [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=12)]
    public System.DateTime CheckOpenTime {
        get {
            return this.CheckOpenTimeField;
        }
        set {
            this.CheckOpenTimeField = value;
        }
    }
    
    /// <summary>
    /// 
    ///Zero value if unused.
    ///
    ///The date the check will fire if not opened before the date.
    ///
    ///
    /// </summary>
    [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=13)]
    public System.DateTime CheckAutoFireTime {
        get {
            return this.CheckAutoFireTimeField;
        }
        set {
            this.CheckAutoFireTimeField = value;
        }
    }
    
    /// <summary>
    /// 
    ///Value is 0 if check is live else value is 1.
    ///
    ///
    /// </summary>
    [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=14)]
    public short CheckInTraining {
        get {
            return this.CheckInTrainingField;
        }
        set {
            this.CheckInTrainingField = value;
        }
    }
    
    /// <summary>
    /// 
    ///Value is 0 if check is metered and 1 if there is not enough beverage for the check.
    ///
    ///Insuffiecient beverage flag can only be used for RVC'd drinks.
    ///
    ///
    /// </summary>
    [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=15)]
    public short CheckInsufficientBeverage {
        get {
            return this.CheckInsufficientBeverageField;
        }
        set {
            this.CheckInsufficientBeverageField = value;
        }
    }
    
    /// <summary>
    /// 
    ///Value is 0 if check is not yet dispatched to driver and is 1 if it has been dispatched to driver.
    ///
    ///
    /// </summary>
    [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=16)]
    public short CheckTransferedToDriver {
        get {
            return this.CheckTransferedToDriverField;
        }
        set {
            this.CheckTransferedToDriverField = value;
        }
    }
    
    /// <summary>
    /// 
    ///Zero if it ios not a delayed order and not 0 if it is.
    ///
    ///
    /// </summary>
    [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=17)]
    public short CheckIsDelayedOrder {
        get {
            return this.CheckIsDelayedOrderField;
        }
        set {
            this.CheckIsDelayedOrderField = value;
        }
    }
    
    /// <summary>
    /// 
    ///Zero value if check is not a future order and non zero if the check is a future order.
    ///
    ///
    /// </summary>
    [global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=18)]
    public short CheckIsFutureOrder {
        get {
            return this.CheckIsFutureOrderField;
        }
        set {
            this.CheckIsFutureOrderField = value;
        }
    }
}
}
