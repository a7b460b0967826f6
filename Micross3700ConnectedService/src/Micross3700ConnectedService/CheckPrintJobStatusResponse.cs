namespace Micross3700ConnectedService {

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class CheckPrintJobStatusResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="CheckPrintJobStatusResponse", Namespace="http://schemas.micros.com/RESPOS", Order=0)]
        public Micross3700ConnectedService.CheckPrintJobStatusResponseBody Body;
        
        public CheckPrintJobStatusResponse() {
        }
        
        public CheckPrintJobStatusResponse(Micross3700ConnectedService.CheckPrintJobStatusResponseBody Body) {
            this.Body = Body;
        }
    }
}
