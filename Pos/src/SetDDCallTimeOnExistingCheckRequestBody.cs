using System;
using System.Runtime.Serialization;

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.micros.com/RESPOS")]
public class SetDDCallTimeOnExistingCheckRequestBody {
    
    [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
    public schemas.micros.com.RESPOS.ResPosAPI_GuestCheck pGuestCheck;
    
    [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
    public System.DateTime call_begun_tm;
    
    [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
    public System.DateTime call_answer_tm;
    
    public SetDDCallTimeOnExistingCheckRequestBody() {
    }
    
    public SetDDCallTimeOnExistingCheckRequestBody(schemas.micros.com.RESPOS.ResPosAPI_GuestCheck pGuestCheck, System.DateTime call_begun_tm, System.DateTime call_answer_tm) {
        this.pGuestCheck = pGuestCheck;
        this.call_begun_tm = call_begun_tm;
        this.call_answer_tm = call_answer_tm;
    }
}
