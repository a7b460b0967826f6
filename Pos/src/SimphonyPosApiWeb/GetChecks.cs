namespace SimphonyPosApiWeb {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetChecks", WrapperNamespace="http://micros-hosting.com/EGateway/", IsWrapped=true)]
    public class GetChecksRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=0)]
        public SimphonyPosApi_CheckRequest ppCheckFilter;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=1)]
        public SimphonyPosApi_CheckResponse ppChecksResponse;
        
        public GetChecksRequest() {
        }
        
        public GetChecksRequest(SimphonyPosApi_CheckRequest ppCheckFilter, SimphonyPosApi_CheckResponse ppChecksResponse) {
            this.ppCheckFilter = ppCheckFilter;
            this.ppChecksResponse = ppChecksResponse;
        }
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetChecksResponse", WrapperNamespace="http://micros-hosting.com/EGateway/", IsWrapped=true)]
    public class GetChecksResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=0)]
        public SimphonyPosApi_CheckResponse ppChecksResponse;
        
        public GetChecksResponse() {
        }
        
        public GetChecksResponse(SimphonyPosApi_CheckResponse ppChecksResponse) {
            this.ppChecksResponse = ppChecksResponse;
        }
    }
}
