using System.Runtime.Serialization;

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.micros.com/RESPOS")]
public class AddPaymentBySeatResponseBody {
    
    [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
    public schemas.micros.com.RESPOS.ResPosAPI_GuestCheck pGuestCheck;
    
    [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
    public schemas.micros.com.RESPOS.ResPosAPI_SeatPayment[] ppCheckSeatPayment;
    
    [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
    public schemas.micros.com.RESPOS.ArrayOfString ppCheckPrintLines;
    
    [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
    public schemas.micros.com.RESPOS.ResPosAPI_SeatSummary[] ppSeatResponse;
    
    [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
    public schemas.micros.com.RESPOS.ResPosAPI_SeatTmedVoucher[] ppSeatVoucherOutput;
    
    public AddPaymentBySeatResponseBody() {
    }
    
    public AddPaymentBySeatResponseBody(schemas.micros.com.RESPOS.ResPosAPI_GuestCheck pGuestCheck, schemas.micros.com.RESPOS.ResPosAPI_SeatPayment[] ppCheckSeatPayment, schemas.micros.com.RESPOS.ArrayOfString ppCheckPrintLines, schemas.micros.com.RESPOS.ResPosAPI_SeatSummary[] ppSeatResponse, schemas.micros.com.RESPOS.ResPosAPI_SeatTmedVoucher[] ppSeatVoucherOutput) {
        this.pGuestCheck = pGuestCheck;
        this.ppCheckSeatPayment = ppCheckSeatPayment;
        this.ppCheckPrintLines = ppCheckPrintLines;
        this.ppSeatResponse = ppSeatResponse;
        this.ppSeatVoucherOutput = ppSeatVoucherOutput;
    }
}
