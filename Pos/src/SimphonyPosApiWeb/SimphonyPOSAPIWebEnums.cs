using System.CodeDom.Compiler;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Xml.Serialization;

// Simphony Enums namespace from SimphonyPOSWebservice.
namespace SimphonyPosApiWeb
{
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [XmlTypeAttribute(Namespace = "http://micros-hosting.com/EGateway/")]
    public enum SimphonyPrintApi_Status
    {

        /// <remarks/>
        JobPending,

        /// <remarks/>
        JobComplete,

        /// <remarks/>
        JobAborted,

        /// <remarks/>
        JobSentToBackup,

        /// <remarks/>
        JobFailed,

        /// <remarks/>
        JobNotFound,
    }
}

namespace schemas.micros.com.RESPOS
{
    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name = "EAccountDataSource", Namespace = "http://schemas.micros.com/RESPOS")]
    public enum EAccountDataSource : int
    {

        [EnumMember()]
        SOURCE_UNDEFINED = 0,

        [EnumMember()]
        MAGNETIC_STRIPE = 1,

        [EnumMember()]
        RFID_TRACK_DATA_RULES = 2,

        [EnumMember()]
        RFID_M_CHIP_RULES = 3,

        [EnumMember()]
        MANUALLY_KEYED_TRACK_1_CAPABLE = 4,

        [EnumMember()]
        MANUALLY_KEYED_TRACK_2_CAPABLE = 5,

        [EnumMember()]
        MANUALLY_KEYED_NO_CARD_READER = 6,
    }

    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name = "EAccountType", Namespace = "http://schemas.micros.com/RESPOS")]
    public enum EAccountType : int
    {

        [EnumMember()]
        ACCOUNT_TYPE_UNDEFINED = 0,

        [EnumMember()]
        CHECKING = 1,

        [EnumMember()]
        SAVINGS = 2,
    }

    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name = "EActivityStatusType", Namespace = "http://schemas.micros.com/RESPOS")]
    public enum EActivityStatusType : int
    {

        [EnumMember()]
        NULL_TYPE = 0,

        [EnumMember()]
        PAYS_TERMINAL_ERROR = 1,

        [EnumMember()]
        PAYS_TERMINAL_WARNING = 2,

        [EnumMember()]
        PAYS_TERMINAL_INFO = 3,

        [EnumMember()]
        PAYS_TERMINAL_DISPLAY_LINE = 4,

        [EnumMember()]
        STALL_RINGING_IN = 5,

        [EnumMember()]
        STALL_CONNECTED_DISCONNECTED = 6,

        [EnumMember()]
        STALL_WAITING_TO_CONNECT_COUNT = 7,

        [EnumMember()]
        STALL_LONGEST_IN_QUEUE = 8,
    }

    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name = "EPaymentDirective", Namespace = "http://schemas.micros.com/RESPOS")]
    public enum EPaymentDirective : int
    {

        [EnumMember()]
        NO_E_PAYMENT = 0,

        [EnumMember()]
        CREDIT_AUTHORIZE_ONLY = 1,

        [EnumMember()]
        CREDIT_AUTHORIZE_AND_PAY = 2,

        [EnumMember()]
        DEBIT_AUTHORIZE_ONLY = 3,

        [EnumMember()]
        DEBIT_AUTHORIZE_AND_PAY = 4,

        [EnumMember()]
        STORED_VALUE_CARD_AUTHORIZE = 5,

        [EnumMember()]
        STORED_VALUE_CARD_REDEEM = 6,

        [EnumMember()]
        GET_DEBIT_CANCEL_VOUCHER = 7,

        [EnumMember()]
        CREDIT_AUTH_AND_PAY_VOID_CASH_TENDER = 8,

        [EnumMember()]
        DEBIT_AUTH_AND_PAY_VOID_CASH_TENDER = 9,

        [EnumMember()]
        NO_E_PAYMENT_VOID_CC_TENDER = 10,
    }

    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name = "ResPosAPI_EDtlType", Namespace = "http://schemas.micros.com/RESPOS")]
    public enum ResPosAPI_EDtlType : int
    {

        [EnumMember()]
        ResPosAPI_MI_DTL = 0,

        [EnumMember()]
        ResPosAPI_DSVC_DTL = 1,

        [EnumMember()]
        ResPosAPI_TMED_DTL = 2,

        [EnumMember()]
        ResPosAPI_REF_DTL = 3,

        [EnumMember()]
        ResPosAPI_CHK_INFO_DTL = 4,

        [EnumMember()]
        ResPosAPI_CA_AUTH_1_DTL = 5,

        [EnumMember()]
        ResPosAPI_CA_AUTH_2_DTL = 6,

        [EnumMember()]
        ResPosAPI_CA_AUTH_3_DTL = 7,

        [EnumMember()]
        ResPosAPI_CA_AUTH_4_DTL = 8,

        [EnumMember()]
        ResPosAPI_CA_AUTH_5_DTL = 9,

        [EnumMember()]
        ResPosAPI_CA_AUTH_6_DTL = 10,

        [EnumMember()]
        ResPosAPI_CA_AUTH_7_DTL = 11,

        [EnumMember()]
        ResPosAPI_NULL_DTL = 12,

        [EnumMember()]
        ResPosAPI_CA_VOUCHER_DTL = 13,
    }

    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name = "ResPrintAPI_Status", Namespace = "http://schemas.micros.com/RESPOS")]
    public enum ResPrintAPI_Status : int
    {

        [EnumMember()]
        JobPending = 0,

        [EnumMember()]
        JobComplete = 1,

        [EnumMember()]
        JobAborted = 2,

        [EnumMember()]
        JobSentToBackup = 3,

        [EnumMember()]
        JobFailed = 4,

        [EnumMember()]
        JobNotFound = 5,
    }
}

namespace SimphonyPosApiWeb
{
    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [XmlTypeAttribute(Namespace = "http://micros-hosting.com/EGateway/")]
    public enum TransactionServices_ErrorCode
    {

        /// <remarks/>
        AmountNotEntered,

        /// <remarks/>
        AppInitInProgress,

        /// <remarks/>
        CCAuthDeclined,

        /// <remarks/>
        CCAuthDeclinedWithMessage,

        /// <remarks/>
        CCServerDown,

        /// <remarks/>
        CheckEmployeeNumberMismatch,

        /// <remarks/>
        CheckNotFound,

        /// <remarks/>
        CheckListNotFound,

        /// <remarks/>
        CheckOpenedOnSystem,

        /// <remarks/>
        CheckTableNumberMismatch,

        /// <remarks/>
        ComboMealNotFound,

        /// <remarks/>
        ConnectionDown,

        /// <remarks/>
        DataOutOfRange,

        /// <remarks/>
        DetailDoesNotSupportTriggeredEvents,

        /// <remarks/>
        DiscountNotFound,

        /// <remarks/>
        DiscountAmountRequired,

        /// <remarks/>
        DiscountAmountTooLarge,

        /// <remarks/>
        DiscountAmountZero,

        /// <remarks/>
        DiscountItemNotAllowed,

        /// <remarks/>
        DiscountNotAllowedFilterActive,

        /// <remarks/>
        DiscountOnParentCombo,

        /// <remarks/>
        DuplicateLineNumber,

        /// <remarks/>
        EGatewayClientStartError,

        /// <remarks/>
        EGatewayClientStopError,

        /// <remarks/>
        EGatewayConnectionError,

        /// <remarks/>
        EGatewayConnectionNotInPool,

        /// <remarks/>
        EGatewayWaitConnectionTimeout,

        /// <remarks/>
        EmployeeClockIOStatusMismatch,

        /// <remarks/>
        EmployeeIDMismatch,

        /// <remarks/>
        EmployeeNotFound,

        /// <remarks/>
        EmployeeClassNotFound,

        /// <remarks/>
        EmployeeRVCMismatch,

        /// <remarks/>
        ErrorCreatingGuestcheck,

        /// <remarks/>
        ErrorInvalidWorkstation,

        /// <remarks/>
        ErrorReadingCheck,

        /// <remarks/>
        ErrorPickupCheck,

        /// <remarks/>
        FailedDataStoreInitialization,

        /// <remarks/>
        FailedDbSettingLoad,

        /// <remarks/>
        FailedErrorTranslationInitial,

        /// <remarks/>
        FailedPostCARequest,

        /// <remarks/>
        FailedInitialization,

        /// <remarks/>
        FailedLoggerInitialization,

        /// <remarks/>
        FailedSecurityAPIInitialization,

        /// <remarks/>
        FailedSubmitPrintJob,

        /// <remarks/>
        InternalCommunicationError,

        /// <remarks/>
        InternalProcessingError,

        /// <remarks/>
        InvalidArguments,

        /// <remarks/>
        InvaildAuthCode,

        /// <remarks/>
        InvalidCheckNumber,

        /// <remarks/>
        InvalidCreditCardExpirationDate,

        /// <remarks/>
        InvalidCreditCardHost,

        /// <remarks/>
        InvalidCreditCardNumber,

        /// <remarks/>
        InvalidClientName,

        /// <remarks/>
        InvalidClosedDays,

        /// <remarks/>
        InvalidConfigInfoRequestType,

        /// <remarks/>
        InvalidConfigInfoType,

        /// <remarks/>
        InvalidCustomerInfo,

        /// <remarks/>
        InvalidDetailLine,

        /// <remarks/>
        InvalidDetailLineType,

        /// <remarks/>
        InvalidEmployeeNumber,

        /// <remarks/>
        InvalidGuestCount,

        /// <remarks/>
        InvalidLineNumber,

        /// <remarks/>
        InvalidMenuItemPrice,

        /// <remarks/>
        InvalidOrderTypeNumber,

        /// <remarks/>
        InvalidPropertyNum,

        /// <remarks/>
        InvalidRvcNum,

        /// <remarks/>
        InvalidServingPeriod,

        /// <remarks/>
        InvalidTableNumber,

        /// <remarks/>
        InvalidTranslationSpecifier,

        /// <remarks/>
        ItemDiscountNeedsParentItem,

        /// <remarks/>
        LicensingFailed,

        /// <remarks/>
        MenuItemOutOfOrder,

        /// <remarks/>
        MissingDetailLinesElement,

        /// <remarks/>
        MissingTransactionElement,

        /// <remarks/>
        MissingTransactionHeaderElement,

        /// <remarks/>
        NoRequestHeader,

        /// <remarks/>
        NoSalesForDiscount,

        /// <remarks/>
        NotImplemented,

        /// <remarks/>
        NoSalesToApplyServiceCharge,

        /// <remarks/>
        NullInput,

        /// <remarks/>
        PaidPartially,

        /// <remarks/>
        PaymentAborted,

        /// <remarks/>
        PriceMenuItemWithZeroAmount,

        /// <remarks/>
        SecurityInitFailed,

        /// <remarks/>
        ServiceChargeTaxClassNotFound,

        /// <remarks/>
        Success,

        /// <remarks/>
        TenderTypeNotFound,

        /// <remarks/>
        TransactionEmployeeNotFound,

        /// <remarks/>
        TranslationFileNotAvailable,

        /// <remarks/>
        UnhandledException,

        /// <remarks/>
        UnknownCreditCardType,

        /// <remarks/>
        UnknownExceptionCode,

        /// <remarks/>
        TransactionLocked,

        /// <remarks/>
        WorkstationNotification,

        /// <remarks/>
        AbortFromExtensionPlugin,

        /// <remarks/>
        FailedExtensionPlugin,

        /// <remarks/>
        NotFoundExtensionPlugin,

        /// <remarks/>
        SanityCodeNotFound,
    }
}
