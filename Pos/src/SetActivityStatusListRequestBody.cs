using System.Runtime.Serialization;

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.micros.com/RESPOS")]
public class SetActivityStatusListRequestBody {
    
    [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
    public schemas.micros.com.RESPOS.ResPosAPI_ActivityStatus[] ppActivity;
    
    public SetActivityStatusListRequestBody() {
    }
    
    public SetActivityStatusListRequestBody(schemas.micros.com.RESPOS.ResPosAPI_ActivityStatus[] ppActivity) {
        this.ppActivity = ppActivity;
    }
}
