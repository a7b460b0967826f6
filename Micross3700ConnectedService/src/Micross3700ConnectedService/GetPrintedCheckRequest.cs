namespace Micross3700ConnectedService {
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetPrintedCheckRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetPrintedCheck", Namespace="http://schemas.micros.com/RESPOS", Order=0)]
        public Micross3700ConnectedService.GetPrintedCheckRequestBody Body;
        
        public GetPrintedCheckRequest() {
        }
        
        public GetPrintedCheckRequest(Micross3700ConnectedService.GetPrintedCheckRequestBody Body) {
            this.Body = Body;
        }
    }
}
