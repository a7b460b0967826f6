namespace SimphonyPosApiWeb {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="PostTransactionEx2Response", WrapperNamespace="http://micros-hosting.com/EGateway/", IsWrapped=true)]
    public class PostTransactionEx2Response {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=0)]
        public SimphonyPosApi_GuestCheck pGuestCheck;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=1)]
        public SimphonyPosApi_MenuItemEx[] ppMenuItemsEx;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=2)]
        public SimphonyPosApi_ComboMealEx[] ppComboMealsEx;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=3)]
        public SimphonyPosApi_SvcChargeEx pSvcChargeEx;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=4)]
        public SimphonyPosApi_DiscountEx[] pSubTotalDiscountEx;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=5)]
        public SimphonyPosApi_TmedDetailItemEx2[] pTmedDetailEx2;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=6)]
        public SimphonyPosApi_TotalsResponseEx pTotalsResponseEx;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=7)]
        public string[] ppCheckPrintLines;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=8)]
        public string[] ppVoucherOutput;
        
        public PostTransactionEx2Response() {
        }
        
        public PostTransactionEx2Response(
                    SimphonyPosApi_GuestCheck pGuestCheck, 
                    SimphonyPosApi_MenuItemEx[] ppMenuItemsEx, 
                    SimphonyPosApi_ComboMealEx[] ppComboMealsEx, 
                    SimphonyPosApi_SvcChargeEx pSvcChargeEx, 
                    SimphonyPosApi_DiscountEx[] pSubTotalDiscountEx, 
                    SimphonyPosApi_TmedDetailItemEx2[] pTmedDetailEx2, 
                    SimphonyPosApi_TotalsResponseEx pTotalsResponseEx, 
                    string[] ppCheckPrintLines, 
                    string[] ppVoucherOutput) {
            this.pGuestCheck = pGuestCheck;
            this.ppMenuItemsEx = ppMenuItemsEx;
            this.ppComboMealsEx = ppComboMealsEx;
            this.pSvcChargeEx = pSvcChargeEx;
            this.pSubTotalDiscountEx = pSubTotalDiscountEx;
            this.pTmedDetailEx2 = pTmedDetailEx2;
            this.pTotalsResponseEx = pTotalsResponseEx;
            this.ppCheckPrintLines = ppCheckPrintLines;
            this.ppVoucherOutput = ppVoucherOutput;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AddToExistingCheckEx2", WrapperNamespace="http://micros-hosting.com/EGateway/", IsWrapped=true)]
    public class AddToExistingCheckEx2Request {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=0)]
        public SimphonyPosApi_GuestCheck pGuestCheck;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=1)]
        public SimphonyPosApi_MenuItemEx[] ppMenuItemsEx;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=2)]
        public SimphonyPosApi_ComboMealEx[] ppComboMealsEx;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=3)]
        public SimphonyPosApi_SvcChargeEx pSvcChargeEx;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=4)]
        public SimphonyPosApi_DiscountEx[] pSubTotalDiscountEx;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=5)]
        public SimphonyPosApi_TmedDetailItemEx2[] pTmedDetailEx3;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=6)]
        public SimphonyPosApi_TotalsResponseEx pTotalsResponseEx;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=7)]
        public string[] ppCheckPrintLines;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=8)]
        public string[] ppVoucherOutput;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=9)]
        public SimphonyPosApi_Extensibility[] checkExtensibilityDetails;
        
        public AddToExistingCheckEx2Request() {
        }
        
        public AddToExistingCheckEx2Request(
                    SimphonyPosApi_GuestCheck pGuestCheck, 
                    SimphonyPosApi_MenuItemEx[] ppMenuItemsEx, 
                    SimphonyPosApi_ComboMealEx[] ppComboMealsEx, 
                    SimphonyPosApi_SvcChargeEx pSvcChargeEx, 
                    SimphonyPosApi_DiscountEx[] pSubTotalDiscountEx, 
                    SimphonyPosApi_TmedDetailItemEx2[] pTmedDetailEx3, 
                    SimphonyPosApi_TotalsResponseEx pTotalsResponseEx, 
                    string[] ppCheckPrintLines, 
                    string[] ppVoucherOutput, 
                    SimphonyPosApi_Extensibility[] checkExtensibilityDetails) {
            this.pGuestCheck = pGuestCheck;
            this.ppMenuItemsEx = ppMenuItemsEx;
            this.ppComboMealsEx = ppComboMealsEx;
            this.pSvcChargeEx = pSvcChargeEx;
            this.pSubTotalDiscountEx = pSubTotalDiscountEx;
            this.pTmedDetailEx3 = pTmedDetailEx3;
            this.pTotalsResponseEx = pTotalsResponseEx;
            this.ppCheckPrintLines = ppCheckPrintLines;
            this.ppVoucherOutput = ppVoucherOutput;
            this.checkExtensibilityDetails = checkExtensibilityDetails;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AddToExistingCheckEx2Response", WrapperNamespace="http://micros-hosting.com/EGateway/", IsWrapped=true)]
    public class AddToExistingCheckEx2Response {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=0)]
        public SimphonyPosApi_GuestCheck pGuestCheck;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=1)]
        public SimphonyPosApi_MenuItemEx[] ppMenuItemsEx;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=2)]
        public SimphonyPosApi_ComboMealEx[] ppComboMealsEx;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=3)]
        public SimphonyPosApi_SvcChargeEx pSvcChargeEx;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=4)]
        public SimphonyPosApi_DiscountEx[] pSubTotalDiscountEx;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=5)]
        public SimphonyPosApi_TmedDetailItemEx2[] pTmedDetailEx3;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=6)]
        public SimphonyPosApi_TotalsResponseEx pTotalsResponseEx;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=7)]
        public string[] ppCheckPrintLines;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=8)]
        public string[] ppVoucherOutput;
        
        public AddToExistingCheckEx2Response() {
        }
        
        public AddToExistingCheckEx2Response(
                    SimphonyPosApi_GuestCheck pGuestCheck, 
                    SimphonyPosApi_MenuItemEx[] ppMenuItemsEx, 
                    SimphonyPosApi_ComboMealEx[] ppComboMealsEx, 
                    SimphonyPosApi_SvcChargeEx pSvcChargeEx, 
                    SimphonyPosApi_DiscountEx[] pSubTotalDiscountEx, 
                    SimphonyPosApi_TmedDetailItemEx2[] pTmedDetailEx3, 
                    SimphonyPosApi_TotalsResponseEx pTotalsResponseEx, 
                    string[] ppCheckPrintLines, 
                    string[] ppVoucherOutput) {
            this.pGuestCheck = pGuestCheck;
            this.ppMenuItemsEx = ppMenuItemsEx;
            this.ppComboMealsEx = ppComboMealsEx;
            this.pSvcChargeEx = pSvcChargeEx;
            this.pSubTotalDiscountEx = pSubTotalDiscountEx;
            this.pTmedDetailEx3 = pTmedDetailEx3;
            this.pTotalsResponseEx = pTotalsResponseEx;
            this.ppCheckPrintLines = ppCheckPrintLines;
            this.ppVoucherOutput = ppVoucherOutput;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    public class SimphonyPosAPIWebSoapClient : System.ServiceModel.ClientBase<SimphonyPosAPIWebSoap>, SimphonyPosAPIWebSoap {
        
        public enum EndpointConfiguration
        {
            
            SimphonyPosAPIWebSoap,
            
            SimphonyPosAPIWebSoap12,
        }
        
        public SimphonyPosAPIWebSoapClient(EndpointConfiguration endpointConfiguration) : 
                base(SimphonyPosAPIWebSoapClient.GetBindingForEndpoint(endpointConfiguration), SimphonyPosAPIWebSoapClient.GetEndpointAddress(endpointConfiguration)) {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        public SimphonyPosAPIWebSoapClient(EndpointConfiguration endpointConfiguration, string remoteAddress) : 
                base(SimphonyPosAPIWebSoapClient.GetBindingForEndpoint(endpointConfiguration), new System.ServiceModel.EndpointAddress(remoteAddress)) {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        public SimphonyPosAPIWebSoapClient(EndpointConfiguration endpointConfiguration, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(SimphonyPosAPIWebSoapClient.GetBindingForEndpoint(endpointConfiguration), remoteAddress) {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        public SimphonyPosAPIWebSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        public System.Threading.Tasks.Task<CalculateTransactionTotalsResponse> CalculateTransactionTotalsAsync(CalculateTransactionTotalsRequest request) {
            return base.Channel.CalculateTransactionTotalsAsync(request);
        }

        public System.Threading.Tasks.Task<SanityCheckResponse> SanityCheckAsync(SanityCheckRequest request) {
            return base.Channel.SanityCheckAsync(request);
        }

        public System.Threading.Tasks.Task<GetConfigurationInfoResponse> GetConfigurationInfoAsync(GetConfigurationInfoRequest request) {
            return base.Channel.GetConfigurationInfoAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetConfigurationInfoExResponse> GetConfigurationInfoExAsync(GetConfigurationInfoExRequest request) {
            return base.Channel.GetConfigurationInfoExAsync(request);
        }
        
        public System.Threading.Tasks.Task<PostTransactionExResponse> PostTransactionExAsync(PostTransactionExRequest request) {
            return base.Channel.PostTransactionExAsync(request);
        }
        
        public System.Threading.Tasks.Task<AddToExistingCheckExResponse> AddToExistingCheckExAsync(AddToExistingCheckExRequest request) {
            return base.Channel.AddToExistingCheckExAsync(request);
        }

        public System.Threading.Tasks.Task<VoidTransactionResponse> VoidTransactionAsync(VoidTransactionRequest request) {
            return base.Channel.VoidTransactionAsync(request);
        }

        public System.Threading.Tasks.Task<CheckPrintJobStatusResponse> CheckPrintJobStatusAsync(CheckPrintJobStatusRequest request) {
            return base.Channel.CheckPrintJobStatusAsync(request);
        }

        public System.Threading.Tasks.Task<GetPrintedCheckResponse> GetPrintedCheckAsync(GetPrintedCheckRequest request) {
            return base.Channel.GetPrintedCheckAsync(request);
        }

        public System.Threading.Tasks.Task<GetOpenChecksResponse> GetOpenChecksAsync(GetOpenChecksRequest request) {
            return base.Channel.GetOpenChecksAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetOpenChecksExResponse> GetOpenChecksExAsync(GetOpenChecksExRequest request) {
            return base.Channel.GetOpenChecksExAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetOpenChecksByRVCResponse> GetOpenChecksByRVCAsync(GetOpenChecksByRVCRequest request) {
            return base.Channel.GetOpenChecksByRVCAsync(request);
        }

        public System.Threading.Tasks.Task<GetChecksResponse> GetChecksAsync(GetChecksRequest request) {
            return base.Channel.GetChecksAsync(request);
        }

        public System.Threading.Tasks.Task<GetCheckDetailResponse> GetCheckDetailAsync(GetCheckDetailRequest request) {
            return base.Channel.GetCheckDetailAsync(request);
        }
        
        public System.Threading.Tasks.Task<CalculateTransactionTotalsExResponse> CalculateTransactionTotalsExAsync(CalculateTransactionTotalsExRequest request) {
            return base.Channel.CalculateTransactionTotalsExAsync(request);
        }

        public System.Threading.Tasks.Task<PostTransactionEx2Response> PostTransactionEx2Async(PostTransactionEx2Request request) {
            return base.Channel.PostTransactionEx2Async(request);
        }

        public System.Threading.Tasks.Task<AddToExistingCheckEx2Response> AddToExistingCheckEx2Async(AddToExistingCheckEx2Request request) {
            return base.Channel.AddToExistingCheckEx2Async(request);
        }
        
        public virtual System.Threading.Tasks.Task OpenAsync() {
            return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndOpen));
        }
        
        public virtual System.Threading.Tasks.Task CloseAsync() {
            return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginClose(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndClose));
        }
        
        private static System.ServiceModel.Channels.Binding GetBindingForEndpoint(EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == EndpointConfiguration.SimphonyPosAPIWebSoap)) {
                System.ServiceModel.BasicHttpBinding result = new System.ServiceModel.BasicHttpBinding();
                result.MaxBufferSize = int.MaxValue;
                result.ReaderQuotas = System.Xml.XmlDictionaryReaderQuotas.Max;
                result.MaxReceivedMessageSize = 2147483647;
                result.AllowCookies = true;
                return result;
            }
            if ((endpointConfiguration == EndpointConfiguration.SimphonyPosAPIWebSoap12)) {
                System.ServiceModel.Channels.CustomBinding result = new System.ServiceModel.Channels.CustomBinding();
                System.ServiceModel.Channels.TextMessageEncodingBindingElement textBindingElement = new System.ServiceModel.Channels.TextMessageEncodingBindingElement();
                textBindingElement.MessageVersion = System.ServiceModel.Channels.MessageVersion.CreateVersion(System.ServiceModel.EnvelopeVersion.Soap12, System.ServiceModel.Channels.AddressingVersion.None);
                result.Elements.Add(textBindingElement);
                System.ServiceModel.Channels.HttpTransportBindingElement httpBindingElement = new System.ServiceModel.Channels.HttpTransportBindingElement();
                httpBindingElement.AllowCookies = true;
                httpBindingElement.MaxBufferSize = int.MaxValue;
                httpBindingElement.MaxReceivedMessageSize = 2147483647;
                result.Elements.Add(httpBindingElement);
                return result;
            }
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }
        
        private static System.ServiceModel.EndpointAddress GetEndpointAddress(EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == EndpointConfiguration.SimphonyPosAPIWebSoap)) {
                return new System.ServiceModel.EndpointAddress("http://pos-gateway.example:8080/EGateway/simphonyposapiweb.asmx");
            }
            if ((endpointConfiguration == EndpointConfiguration.SimphonyPosAPIWebSoap12)) {
                return new System.ServiceModel.EndpointAddress("http://pos-gateway.example:8080/EGateway/simphonyposapiweb.asmx");
            }
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }
    }
}
