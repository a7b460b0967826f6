namespace Micross3700ConnectedService {
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class LockDispatchExRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="LockDispatchEx", Namespace="http://schemas.micros.com/RESPOS", Order=0)]
        public Micross3700ConnectedService.LockDispatchExRequestBody Body;
        
        public LockDispatchExRequest() {
        }
        
        public LockDispatchExRequest(Micross3700ConnectedService.LockDispatchExRequestBody Body) {
            this.Body = Body;
        }
    }
}
