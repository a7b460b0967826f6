using System.Runtime.Serialization;

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.micros.com/RESPOS")]
public class LockDispatchExRequestBody {
    
    [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
    public schemas.micros.com.RESPOS.ResPosAPI_GuestCheck pGuestCheck;
    
    [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
    public bool bLock;
    
    [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
    public string appID;
    
    public LockDispatchExRequestBody() {
    }
    
    public LockDispatchExRequestBody(schemas.micros.com.RESPOS.ResPosAPI_GuestCheck pGuestCheck, bool bLock, string appID) {
        this.pGuestCheck = pGuestCheck;
        this.bLock = bLock;
        this.appID = appID;
    }
}
