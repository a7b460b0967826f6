using System;
using System.CodeDom.Compiler;
using System.ServiceModel;
using System.Threading.Tasks;
using System.Xml.Serialization;

namespace SimphonyPosApiWeb
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ServiceModel.ServiceContractAttribute(Namespace = "http://micros-hosting.com/EGateway/", ConfigurationName = "SimphonyPosApiWeb.SimphonyPosAPIWebSoap")]
    public interface SimphonyPosAPIWebSoap
    {

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://micros-hosting.com/EGateway/CalculateTransactionTotals", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.Threading.Tasks.Task<CalculateTransactionTotalsResponse> CalculateTransactionTotalsAsync(CalculateTransactionTotalsRequest request);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://micros-hosting.com/EGateway/SanityCheck", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.Threading.Tasks.Task<SanityCheckResponse> SanityCheckAsync(SanityCheckRequest request);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://micros-hosting.com/EGateway/GetConfigurationInfo", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.Threading.Tasks.Task<GetConfigurationInfoResponse> GetConfigurationInfoAsync(GetConfigurationInfoRequest request);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://micros-hosting.com/EGateway/GetConfigurationInfoEx", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.Threading.Tasks.Task<GetConfigurationInfoExResponse> GetConfigurationInfoExAsync(GetConfigurationInfoExRequest request);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://micros-hosting.com/EGateway/PostTransactionEx", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.Threading.Tasks.Task<PostTransactionExResponse> PostTransactionExAsync(PostTransactionExRequest request);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://micros-hosting.com/EGateway/AddToExistingCheckEx", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.Threading.Tasks.Task<AddToExistingCheckExResponse> AddToExistingCheckExAsync(AddToExistingCheckExRequest request);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://micros-hosting.com/EGateway/VoidTransaction", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.Threading.Tasks.Task<VoidTransactionResponse> VoidTransactionAsync(VoidTransactionRequest request);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://micros-hosting.com/EGateway/CheckPrintJobStatus", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.Threading.Tasks.Task<CheckPrintJobStatusResponse> CheckPrintJobStatusAsync(CheckPrintJobStatusRequest request);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://micros-hosting.com/EGateway/GetPrintedCheck", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.Threading.Tasks.Task<GetPrintedCheckResponse> GetPrintedCheckAsync(GetPrintedCheckRequest request);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://micros-hosting.com/EGateway/GetOpenChecks", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.Threading.Tasks.Task<GetOpenChecksResponse> GetOpenChecksAsync(GetOpenChecksRequest request);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://micros-hosting.com/EGateway/GetOpenChecksEx", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.Threading.Tasks.Task<GetOpenChecksExResponse> GetOpenChecksExAsync(GetOpenChecksExRequest request);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://micros-hosting.com/EGateway/GetOpenChecksByRVC", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.Threading.Tasks.Task<GetOpenChecksByRVCResponse> GetOpenChecksByRVCAsync(GetOpenChecksByRVCRequest request);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://micros-hosting.com/EGateway/GetChecks", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.Threading.Tasks.Task<GetChecksResponse> GetChecksAsync(GetChecksRequest request);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://micros-hosting.com/EGateway/GetCheckDetail", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.Threading.Tasks.Task<GetCheckDetailResponse> GetCheckDetailAsync(GetCheckDetailRequest request);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action = "http://micros-hosting.com/EGateway/CalculateTransactionTotalsEx", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        System.Threading.Tasks.Task<CalculateTransactionTotalsExResponse> CalculateTransactionTotalsExAsync(CalculateTransactionTotalsExRequest request);

            /// <remarks/>
    [System.ServiceModel.OperationContractAttribute(Action = "http://micros-hosting.com/EGateway/PostTransactionEx2", ReplyAction = "*")]
    [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
    System.Threading.Tasks.Task<PostTransactionEx2Response> PostTransactionEx2Async(PostTransactionEx2Request request);
    
    /// <remarks/>
    [System.ServiceModel.OperationContractAttribute(Action = "http://micros-hosting.com/EGateway/AddToExistingCheckEx2", ReplyAction = "*")]
    [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
    System.Threading.Tasks.Task<AddToExistingCheckEx2Response> AddToExistingCheckEx2Async(AddToExistingCheckEx2Request request);
    }
}
