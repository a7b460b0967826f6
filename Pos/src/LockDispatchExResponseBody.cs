using System.Runtime.Serialization;

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.micros.com/RESPOS")]
public class LockDispatchExResponseBody {
    
    [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
    public schemas.micros.com.RESPOS.ResPosAPI_GuestCheck pGuestCheck;
    
    public LockDispatchExResponseBody() {
    }
    
    public LockDispatchExResponseBody(schemas.micros.com.RESPOS.ResPosAPI_GuestCheck pGuestCheck) {
        this.pGuestCheck = pGuestCheck;
    }
}
