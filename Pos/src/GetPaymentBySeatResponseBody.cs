using System.Runtime.Serialization;

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.micros.com/RESPOS")]
public class GetPaymentBySeatResponseBody {
    
    [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
    public schemas.micros.com.RESPOS.ResPosAPI_GuestCheck pGuestCheck;
    
    [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
    public schemas.micros.com.RESPOS.ResPosAPI_SeatPayment[] ppCheckSeatPayment;
    
    public GetPaymentBySeatResponseBody() {
    }
    
    public GetPaymentBySeatResponseBody(schemas.micros.com.RESPOS.ResPosAPI_GuestCheck pGuestCheck, schemas.micros.com.RESPOS.ResPosAPI_SeatPayment[] ppCheckSeatPayment) {
        this.pGuestCheck = pGuestCheck;
        this.ppCheckSeatPayment = ppCheckSeatPayment;
    }
}
