using System.Runtime.Serialization;

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.micros.com/RESPOS")]
public class GetPaymentBySeatRequestBody {
    
    [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
    public schemas.micros.com.RESPOS.ResPosAPI_GuestCheck pGuestCheck;
    
    [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
    public bool bGetVoidedPayments;
    
    [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
    public schemas.micros.com.RESPOS.ResPosAPI_SeatPayment[] ppCheckSeatPayment;
    
    public GetPaymentBySeatRequestBody() {
    }
    
    public GetPaymentBySeatRequestBody(schemas.micros.com.RESPOS.ResPosAPI_GuestCheck pGuestCheck, bool bGetVoidedPayments, schemas.micros.com.RESPOS.ResPosAPI_SeatPayment[] ppCheckSeatPayment) {
        this.pGuestCheck = pGuestCheck;
        this.bGetVoidedPayments = bGetVoidedPayments;
        this.ppCheckSeatPayment = ppCheckSeatPayment;
    }
}
