using System.Runtime.Serialization;

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.micros.com/RESPOS")]
public class GetGiftCardItemsOnCheckResponseBody {
    
    [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
    public schemas.micros.com.RESPOS.ResPosAPI_GiftCardItem[] ppItems;
    
    public GetGiftCardItemsOnCheckResponseBody() {
    }
    
    public GetGiftCardItemsOnCheckResponseBody(schemas.micros.com.RESPOS.ResPosAPI_GiftCardItem[] ppItems) {
        this.ppItems = ppItems;
    }
}
