namespace Micross3700ConnectedService {
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.micros.com/RESPOS")]
    public class LockDispatchExRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public ResPosAPI_GuestCheck pGuestCheck;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public bool bLock;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string appID;
        
        public LockDispatchExRequestBody() {
        }
        
        public LockDispatchExRequestBody(ResPosAPI_GuestCheck pGuestCheck, bool bLock, string appID) {
            this.pGuestCheck = pGuestCheck;
            this.bLock = bLock;
            this.appID = appID;
        }
    }
}
