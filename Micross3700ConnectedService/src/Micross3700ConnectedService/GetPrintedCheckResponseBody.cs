namespace Micross3700ConnectedService {

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.micros.com/RESPOS")]
    public class GetPrintedCheckResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public ArrayOfString ppCheckPrintLines;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public ResPosAPI_GuestCheck pGuestCheck;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public ResPosAPI_TotalsResponse pTotalsResponse;
        
        public GetPrintedCheckResponseBody() {
        }
        
        public GetPrintedCheckResponseBody(ArrayOfString ppCheckPrintLines, ResPosAPI_GuestCheck pGuestCheck, ResPosAPI_TotalsResponse pTotalsResponse) {
            this.ppCheckPrintLines = ppCheckPrintLines;
            this.pGuestCheck = pGuestCheck;
            this.pTotalsResponse = pTotalsResponse;
        }
    }
}
