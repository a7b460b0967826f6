namespace Micross3700ConnectedService {
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.micros.com/RESPOS")]
    public class SetDDCallTimeOnExistingCheckResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public ResPosAPI_GuestCheck pGuestCheck;
        
        public SetDDCallTimeOnExistingCheckResponseBody() {
        }
        
        public SetDDCallTimeOnExistingCheckResponseBody(ResPosAPI_GuestCheck pGuestCheck) {
            this.pGuestCheck = pGuestCheck;
        }
    }
}
