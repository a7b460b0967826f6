namespace Micross3700ConnectedService {
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class SetDDCallTimeOnExistingCheckResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SetDDCallTimeOnExistingCheckResponse", Namespace="http://schemas.micros.com/RESPOS", Order=0)]
        public Micross3700ConnectedService.SetDDCallTimeOnExistingCheckResponseBody Body;
        
        public SetDDCallTimeOnExistingCheckResponse() {
        }
        
        public SetDDCallTimeOnExistingCheckResponse(Micross3700ConnectedService.SetDDCallTimeOnExistingCheckResponseBody Body) {
            this.Body = Body;
        }
    }
}
