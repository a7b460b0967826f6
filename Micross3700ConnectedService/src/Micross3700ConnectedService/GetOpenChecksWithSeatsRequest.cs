namespace Micross3700ConnectedService {
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetOpenChecksWithSeatsRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetOpenChecksWithSeats", Namespace="http://schemas.micros.com/RESPOS", Order=0)]
        public Micross3700ConnectedService.GetOpenChecksWithSeatsRequestBody Body;
        
        public GetOpenChecksWithSeatsRequest() {
        }
        
        public GetOpenChecksWithSeatsRequest(Micross3700ConnectedService.GetOpenChecksWithSeatsRequestBody Body) {
            this.Body = Body;
        }
    }
}
