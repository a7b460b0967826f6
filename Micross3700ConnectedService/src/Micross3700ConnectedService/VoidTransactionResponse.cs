namespace Micross3700ConnectedService {
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class VoidTransactionResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="VoidTransactionResponse", Namespace="http://schemas.micros.com/RESPOS", Order=0)]
        public Micross3700ConnectedService.VoidTransactionResponseBody Body;
        
        public VoidTransactionResponse() {
        }
        
        public VoidTransactionResponse(Micross3700ConnectedService.VoidTransactionResponseBody Body) {
            this.Body = Body;
        }
    }
}
