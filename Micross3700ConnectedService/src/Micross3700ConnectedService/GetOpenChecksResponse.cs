namespace Micross3700ConnectedService {
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetOpenChecksResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetOpenChecksResponse", Namespace="http://schemas.micros.com/RESPOS", Order=0)]
        public Micross3700ConnectedService.GetOpenChecksResponseBody Body;
        
        public GetOpenChecksResponse() {
        }
        
        public GetOpenChecksResponse(Micross3700ConnectedService.GetOpenChecksResponseBody Body) {
            this.Body = Body;
        }
    }
}
