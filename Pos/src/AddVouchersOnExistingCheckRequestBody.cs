using System.Runtime.Serialization;

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.micros.com/RESPOS")]
public class AddVouchersOnExistingCheckRequestBody {
    
    [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
    public schemas.micros.com.RESPOS.ResPosAPI_GuestCheck pGuestCheck;
    
    [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
    public schemas.micros.com.RESPOS.ResPosAPI_TmedDetailItemEx pSvtTmedDetail;
    
    [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
    public schemas.micros.com.RESPOS.ResPosAPI_TmedDetailItemEx pGiftCardTmedDetail;
    
    [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
    public schemas.micros.com.RESPOS.ResPosAPI_GiftCardItem[] ppItems;
    
    public AddVouchersOnExistingCheckRequestBody() {
    }
    
    public AddVouchersOnExistingCheckRequestBody(schemas.micros.com.RESPOS.ResPosAPI_GuestCheck pGuestCheck, schemas.micros.com.RESPOS.ResPosAPI_TmedDetailItemEx pSvtTmedDetail, schemas.micros.com.RESPOS.ResPosAPI_TmedDetailItemEx pGiftCardTmedDetail, schemas.micros.com.RESPOS.ResPosAPI_GiftCardItem[] ppItems) {
        this.pGuestCheck = pGuestCheck;
        this.pSvtTmedDetail = pSvtTmedDetail;
        this.pGiftCardTmedDetail = pGiftCardTmedDetail;
        this.ppItems = ppItems;
    }
}
