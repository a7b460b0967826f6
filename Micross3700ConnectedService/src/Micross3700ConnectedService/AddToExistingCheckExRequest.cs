namespace Micross3700ConnectedService {
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class AddToExistingCheckExRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="AddToExistingCheckEx", Namespace="http://schemas.micros.com/RESPOS", Order=0)]
        public Micross3700ConnectedService.AddToExistingCheckExRequestBody Body;
        
        public AddToExistingCheckExRequest() {
        }
        
        public AddToExistingCheckExRequest(Micross3700ConnectedService.AddToExistingCheckExRequestBody Body) {
            this.Body = Body;
        }
    }
}
