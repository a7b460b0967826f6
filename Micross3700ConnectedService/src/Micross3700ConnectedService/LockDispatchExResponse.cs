namespace Micross3700ConnectedService {
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class LockDispatchExResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="LockDispatchExResponse", Namespace="http://schemas.micros.com/RESPOS", Order=0)]
        public Micross3700ConnectedService.LockDispatchExResponseBody Body;
        
        public LockDispatchExResponse() {
        }
        
        public LockDispatchExResponse(Micross3700ConnectedService.LockDispatchExResponseBody Body) {
            this.Body = Body;
        }
    }
}
