namespace Micross3700ConnectedService {
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetOpenChecksRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetOpenChecks", Namespace="http://schemas.micros.com/RESPOS", Order=0)]
        public Micross3700ConnectedService.GetOpenChecksRequestBody Body;
        
        public GetOpenChecksRequest() {
        }
        
        public GetOpenChecksRequest(Micross3700ConnectedService.GetOpenChecksRequestBody Body) {
            this.Body = Body;
        }
    }
}
