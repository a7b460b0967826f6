namespace Micross3700ConnectedService {
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class AddToExistingCheckResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="AddToExistingCheckResponse", Namespace="http://schemas.micros.com/RESPOS", Order=0)]
        public Micross3700ConnectedService.AddToExistingCheckResponseBody Body;
        
        public AddToExistingCheckResponse() {
        }
        
        public AddToExistingCheckResponse(Micross3700ConnectedService.AddToExistingCheckResponseBody Body) {
            this.Body = Body;
        }
    }
}
