namespace Micross3700ConnectedService {
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetOpenChecksWithSeatsResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetOpenChecksWithSeatsResponse", Namespace="http://schemas.micros.com/RESPOS", Order=0)]
        public Micross3700ConnectedService.GetOpenChecksWithSeatsResponseBody Body;
        
        public GetOpenChecksWithSeatsResponse() {
        }
        
        public GetOpenChecksWithSeatsResponse(Micross3700ConnectedService.GetOpenChecksWithSeatsResponseBody Body) {
            this.Body = Body;
        }
    }
}
