namespace Micross3700ConnectedService {
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetPrintedCheckResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetPrintedCheckResponse", Namespace="http://schemas.micros.com/RESPOS", Order=0)]
        public Micross3700ConnectedService.GetPrintedCheckResponseBody Body;
        
        public GetPrintedCheckResponse() {
        }
        
        public GetPrintedCheckResponse(Micross3700ConnectedService.GetPrintedCheckResponseBody Body) {
            this.Body = Body;
        }
    }
}
