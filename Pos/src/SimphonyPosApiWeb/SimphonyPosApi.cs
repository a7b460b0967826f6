namespace SimphonyPosApiWeb {
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CheckPrintJobStatus", WrapperNamespace="http://micros-hosting.com/EGateway/", IsWrapped=true)]
    public class CheckPrintJobStatusRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=0)]
        public string vendorCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=1)]
        public int ppJobId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=2)]
        public SimphonyPrintApi_PrintJobStatus ppJobStatus;
        
        public CheckPrintJobStatusRequest() {
        }
        
        public CheckPrintJobStatusRequest(string vendorCode, int ppJobId, SimphonyPrintApi_PrintJobStatus ppJobStatus) {
            this.vendorCode = vendorCode;
            this.ppJobId = ppJobId;
            this.ppJobStatus = ppJobStatus;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CheckPrintJobStatusResponse", WrapperNamespace="http://micros-hosting.com/EGateway/", IsWrapped=true)]
    public class CheckPrintJobStatusResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=0)]
        public SimphonyPrintApi_PrintJobStatus ppJobStatus;
        
        public CheckPrintJobStatusResponse() {
        }
        
        public CheckPrintJobStatusResponse(SimphonyPrintApi_PrintJobStatus ppJobStatus) {
            this.ppJobStatus = ppJobStatus;
        }
    }
}
