namespace Micross3700ConnectedService {
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class AddToExistingCheckExResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="AddToExistingCheckExResponse", Namespace="http://schemas.micros.com/RESPOS", Order=0)]
        public Micross3700ConnectedService.AddToExistingCheckExResponseBody Body;
        
        public AddToExistingCheckExResponse() {
        }
        
        public AddToExistingCheckExResponse(Micross3700ConnectedService.AddToExistingCheckExResponseBody Body) {
            this.Body = Body;
        }
    }
}
