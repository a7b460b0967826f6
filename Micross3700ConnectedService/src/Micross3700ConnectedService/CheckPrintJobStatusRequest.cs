namespace Micross3700ConnectedService {
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class CheckPrintJobStatusRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="CheckPrintJobStatus", Namespace="http://schemas.micros.com/RESPOS", Order=0)]
        public Micross3700ConnectedService.CheckPrintJobStatusRequestBody Body;
        
        public CheckPrintJobStatusRequest() {
        }
        
        public CheckPrintJobStatusRequest(Micross3700ConnectedService.CheckPrintJobStatusRequestBody Body) {
            this.Body = Body;
        }
    }
}
