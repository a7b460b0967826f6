namespace Micross3700ConnectedService {
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class AddToExistingCheckRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="AddToExistingCheck", Namespace="http://schemas.micros.com/RESPOS", Order=0)]
        public Micross3700ConnectedService.AddToExistingCheckRequestBody Body;
        
        public AddToExistingCheckRequest() {
        }
        
        public AddToExistingCheckRequest(Micross3700ConnectedService.AddToExistingCheckRequestBody Body) {
            this.Body = Body;
        }
    }
}
