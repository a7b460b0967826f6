namespace SimphonyPosApiWeb {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetOpenChecksByRVC", WrapperNamespace="http://micros-hosting.com/EGateway/", IsWrapped=true)]
    public class GetOpenChecksByRVCRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=0)]
        public string vendorCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=1)]
        public int employeeObjectNum;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=2)]
        public int revenueCenterObjectNum;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=3)]
        public SimphonyPosApi_OpenChecks openChecks;
        
        public GetOpenChecksByRVCRequest() {
        }
        
        public GetOpenChecksByRVCRequest(string vendorCode, int employeeObjectNum, int revenueCenterObjectNum, SimphonyPosApi_OpenChecks openChecks) {
            this.vendorCode = vendorCode;
            this.employeeObjectNum = employeeObjectNum;
            this.revenueCenterObjectNum = revenueCenterObjectNum;
            this.openChecks = openChecks;
        }
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetOpenChecksByRVCResponse", WrapperNamespace="http://micros-hosting.com/EGateway/", IsWrapped=true)]
    public class GetOpenChecksByRVCResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=0)]
        public SimphonyPosApi_OpenChecks openChecks;
        
        public GetOpenChecksByRVCResponse() {
        }
        
        public GetOpenChecksByRVCResponse(SimphonyPosApi_OpenChecks openChecks) {
            this.openChecks = openChecks;
        }
    }
}
