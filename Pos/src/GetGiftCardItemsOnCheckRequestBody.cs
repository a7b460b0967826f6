using System.Runtime.Serialization;

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.micros.com/RESPOS")]
public class GetGiftCardItemsOnCheckRequestBody {
    
    [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
    public int checkSeq;
    
    [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
    public int employeeObjectNum;
    
    [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
    public schemas.micros.com.RESPOS.ResPosApi_GiftCardItemDef[] pRequestedGiftCardItems;
    
    [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
    public schemas.micros.com.RESPOS.ResPosAPI_GiftCardItem[] ppItems;
    
    public GetGiftCardItemsOnCheckRequestBody() {
    }
    
    public GetGiftCardItemsOnCheckRequestBody(int checkSeq, int employeeObjectNum, schemas.micros.com.RESPOS.ResPosApi_GiftCardItemDef[] pRequestedGiftCardItems, schemas.micros.com.RESPOS.ResPosAPI_GiftCardItem[] ppItems) {
        this.checkSeq = checkSeq;
        this.employeeObjectNum = employeeObjectNum;
        this.pRequestedGiftCardItems = pRequestedGiftCardItems;
        this.ppItems = ppItems;
    }
}
