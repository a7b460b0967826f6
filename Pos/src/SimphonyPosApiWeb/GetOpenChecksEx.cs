namespace SimphonyPosApiWeb {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetOpenChecksEx", WrapperNamespace="http://micros-hosting.com/EGateway/", IsWrapped=true)]
    public class GetOpenChecksExRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=0)]
        public string vendorCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=1)]
        public int employeeObjectNum;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=2)]
        public SimphonyPosApi_OpenChecks openChecks;
        
        public GetOpenChecksExRequest() {
        }
        
        public GetOpenChecksExRequest(string vendorCode, int employeeObjectNum, SimphonyPosApi_OpenChecks openChecks) {
            this.vendorCode = vendorCode;
            this.employeeObjectNum = employeeObjectNum;
            this.openChecks = openChecks;
        }
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetOpenChecksExResponse", WrapperNamespace="http://micros-hosting.com/EGateway/", IsWrapped=true)]
    public class GetOpenChecksExResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=0)]
        public SimphonyPosApi_OpenChecks openChecks;
        
        public GetOpenChecksExResponse() {
        }
        
        public GetOpenChecksExResponse(SimphonyPosApi_OpenChecks openChecks) {
            this.openChecks = openChecks;
        }
    }
}
