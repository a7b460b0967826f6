namespace Micross3700ConnectedService {
    using System.Runtime.CompilerServices;
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using System.Threading.Tasks;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="EPaymentDirective", Namespace="http://schemas.micros.com/RESPOS")]
    public enum EPaymentDirective {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NO_E_PAYMENT = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CREDIT_AUTHORIZE_ONLY = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CREDIT_AUTHORIZE_AND_PAY = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DEBIT_AUTHORIZE_ONLY = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DEBIT_AUTHORIZE_AND_PAY = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        STORED_VALUE_CARD_AUTHORIZE = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        STORED_VALUE_CARD_REDEEM = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        GET_DEBIT_CANCEL_VOUCHER = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CREDIT_AUTH_AND_PAY_VOID_CASH_TENDER = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DEBIT_AUTH_AND_PAY_VOID_CASH_TENDER = 9,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NO_E_PAYMENT_VOID_CC_TENDER = 10,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ResPosAPI_EDtlType", Namespace="http://schemas.micros.com/RESPOS")]
    public enum ResPosAPI_EDtlType {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ResPosAPI_MI_DTL = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ResPosAPI_DSVC_DTL = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ResPosAPI_TMED_DTL = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ResPosAPI_REF_DTL = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ResPosAPI_CHK_INFO_DTL = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ResPosAPI_CA_AUTH_1_DTL = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ResPosAPI_CA_AUTH_2_DTL = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ResPosAPI_CA_AUTH_3_DTL = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ResPosAPI_CA_AUTH_4_DTL = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ResPosAPI_CA_AUTH_5_DTL = 9,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ResPosAPI_CA_AUTH_6_DTL = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ResPosAPI_CA_AUTH_7_DTL = 11,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ResPosAPI_NULL_DTL = 12,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ResPosAPI_CA_VOUCHER_DTL = 13,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ResPrintAPI_Status", Namespace="http://schemas.micros.com/RESPOS")]
    public enum ResPrintAPI_Status {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        JobPending = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        JobComplete = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        JobAborted = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        JobSentToBackup = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        JobFailed = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        JobNotFound = 5,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://schemas.micros.com/RESPOS", ConfigurationName="Micross3700ConnectedService.ResPosApiWebServiceSoap")]
    public interface ResPosApiWebServiceSoap {

        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.micros.com/RESPOS/CalculateTransactionTotals", ReplyAction="*")]
        System.Threading.Tasks.Task<Micross3700ConnectedService.CalculateTransactionTotalsResponse> CalculateTransactionTotalsAsync(Micross3700ConnectedService.CalculateTransactionTotalsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.micros.com/RESPOS/PostTransaction", ReplyAction="*")]
        System.Threading.Tasks.Task<Micross3700ConnectedService.PostTransactionResponse> PostTransactionAsync(Micross3700ConnectedService.PostTransactionRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.micros.com/RESPOS/PostTransactionEx", ReplyAction="*")]
        System.Threading.Tasks.Task<Micross3700ConnectedService.PostTransactionExResponse> PostTransactionExAsync(Micross3700ConnectedService.PostTransactionExRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.micros.com/RESPOS/AddToExistingCheck", ReplyAction="*")]
        System.Threading.Tasks.Task<Micross3700ConnectedService.AddToExistingCheckResponse> AddToExistingCheckAsync(Micross3700ConnectedService.AddToExistingCheckRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.micros.com/RESPOS/AddToExistingCheckEx", ReplyAction="*")]
        System.Threading.Tasks.Task<Micross3700ConnectedService.AddToExistingCheckExResponse> AddToExistingCheckExAsync(Micross3700ConnectedService.AddToExistingCheckExRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.micros.com/RESPOS/VoidTransaction", ReplyAction="*")]
        System.Threading.Tasks.Task<Micross3700ConnectedService.VoidTransactionResponse> VoidTransactionAsync(Micross3700ConnectedService.VoidTransactionRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.micros.com/RESPOS/CheckPrintJobStatus", ReplyAction="*")]
        System.Threading.Tasks.Task<Micross3700ConnectedService.CheckPrintJobStatusResponse> CheckPrintJobStatusAsync(Micross3700ConnectedService.CheckPrintJobStatusRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.micros.com/RESPOS/GetPrintedCheck", ReplyAction="*")]
        System.Threading.Tasks.Task<Micross3700ConnectedService.GetPrintedCheckResponse> GetPrintedCheckAsync(Micross3700ConnectedService.GetPrintedCheckRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.micros.com/RESPOS/GetOpenChecks", ReplyAction="*")]
        System.Threading.Tasks.Task<Micross3700ConnectedService.GetOpenChecksResponse> GetOpenChecksAsync(Micross3700ConnectedService.GetOpenChecksRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.micros.com/RESPOS/GetOpenChecksWithSeats", ReplyAction="*")]
        System.Threading.Tasks.Task<Micross3700ConnectedService.GetOpenChecksWithSeatsResponse> GetOpenChecksWithSeatsAsync(Micross3700ConnectedService.GetOpenChecksWithSeatsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.micros.com/RESPOS/GetCheckSummaryWithSeats", ReplyAction="*")]
        System.Threading.Tasks.Task<Micross3700ConnectedService.GetCheckSummaryWithSeatsResponse> GetCheckSummaryWithSeatsAsync(Micross3700ConnectedService.GetCheckSummaryWithSeatsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.micros.com/RESPOS/LockDispatch", ReplyAction="*")]
        System.Threading.Tasks.Task<Micross3700ConnectedService.LockDispatchResponse> LockDispatchAsync(Micross3700ConnectedService.LockDispatchRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.micros.com/RESPOS/AddPaymentBySeat", ReplyAction="*")]
        System.Threading.Tasks.Task<Micross3700ConnectedService.AddPaymentBySeatResponse> AddPaymentBySeatAsync(Micross3700ConnectedService.AddPaymentBySeatRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.micros.com/RESPOS/GetGiftCardItemsOnCheck", ReplyAction="*")]
        System.Threading.Tasks.Task<Micross3700ConnectedService.GetGiftCardItemsOnCheckResponse> GetGiftCardItemsOnCheckAsync(Micross3700ConnectedService.GetGiftCardItemsOnCheckRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.micros.com/RESPOS/AddVouchersOnExistingCheck", ReplyAction="*")]
        System.Threading.Tasks.Task<Micross3700ConnectedService.AddVouchersOnExistingCheckResponse> AddVouchersOnExistingCheckAsync(Micross3700ConnectedService.AddVouchersOnExistingCheckRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.micros.com/RESPOS/SetActivityStatus", ReplyAction="*")]
        System.Threading.Tasks.Task<Micross3700ConnectedService.SetActivityStatusResponse> SetActivityStatusAsync(Micross3700ConnectedService.SetActivityStatusRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.micros.com/RESPOS/SetActivityStatusList", ReplyAction="*")]
        System.Threading.Tasks.Task<Micross3700ConnectedService.SetActivityStatusListResponse> SetActivityStatusListAsync(Micross3700ConnectedService.SetActivityStatusListRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.micros.com/RESPOS/ClearAllActivityStatus", ReplyAction="*")]
        System.Threading.Tasks.Task ClearAllActivityStatusAsync();

        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.micros.com/RESPOS/GetPaymentBySeat", ReplyAction="*")]
        System.Threading.Tasks.Task<Micross3700ConnectedService.GetPaymentBySeatResponse> GetPaymentBySeatAsync(Micross3700ConnectedService.GetPaymentBySeatRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.micros.com/RESPOS/SetDDCallTimeOnExistingCheck", ReplyAction="*")]
        System.Threading.Tasks.Task<Micross3700ConnectedService.SetDDCallTimeOnExistingCheckResponse> SetDDCallTimeOnExistingCheckAsync(Micross3700ConnectedService.SetDDCallTimeOnExistingCheckRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.micros.com/RESPOS/LockDispatchEx", ReplyAction="*")]
        System.Threading.Tasks.Task<Micross3700ConnectedService.LockDispatchExResponse> LockDispatchExAsync(Micross3700ConnectedService.LockDispatchExRequest request);
    }

}
