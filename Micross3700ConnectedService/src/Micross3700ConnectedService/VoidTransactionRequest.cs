namespace Micross3700ConnectedService {
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class VoidTransactionRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="VoidTransaction", Namespace="http://schemas.micros.com/RESPOS", Order=0)]
        public Micross3700ConnectedService.VoidTransactionRequestBody Body;
        
        public VoidTransactionRequest() {
        }
        
        public VoidTransactionRequest(Micross3700ConnectedService.VoidTransactionRequestBody Body) {
            this.Body = Body;
        }
    }
}
