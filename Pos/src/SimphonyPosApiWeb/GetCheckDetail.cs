namespace SimphonyPosApiWeb {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetCheckDetail", WrapperNamespace="http://micros-hosting.com/EGateway/", IsWrapped=true)]
    public class GetCheckDetailRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=0)]
        public SimphonyPosApi_CheckDetailRequest ppCheckDetailFilter;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=1)]
        public SimphonyPosApi_CheckDetailResponse ppCheckDetailResponse;
        
        public GetCheckDetailRequest() {
        }
        
        public GetCheckDetailRequest(SimphonyPosApi_CheckDetailRequest ppCheckDetailFilter, SimphonyPosApi_CheckDetailResponse ppCheckDetailResponse) {
            this.ppCheckDetailFilter = ppCheckDetailFilter;
            this.ppCheckDetailResponse = ppCheckDetailResponse;
        }
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetCheckDetailResponse", WrapperNamespace="http://micros-hosting.com/EGateway/", IsWrapped=true)]
    public class GetCheckDetailResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=0)]
        public SimphonyPosApi_CheckDetailResponse ppCheckDetailResponse;
        
        public GetCheckDetailResponse() {
        }
        
        public GetCheckDetailResponse(SimphonyPosApi_CheckDetailResponse ppCheckDetailResponse) {
            this.ppCheckDetailResponse = ppCheckDetailResponse;
        }
    }
}
