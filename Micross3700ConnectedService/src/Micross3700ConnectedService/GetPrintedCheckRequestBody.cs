namespace Micross3700ConnectedService {
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.micros.com/RESPOS")]
    public class GetPrintedCheckRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int CheckSeq;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public int EmplObjectnum;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int TmedObjectNum;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public ArrayOfString ppCheckPrintLines;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public ResPosAPI_GuestCheck pGuestCheck;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public ResPosAPI_TotalsResponse pTotalsResponse;
        
        public GetPrintedCheckRequestBody() {
        }
        
        public GetPrintedCheckRequestBody(int CheckSeq, int EmplObjectnum, int TmedObjectNum, ArrayOfString ppCheckPrintLines, ResPosAPI_GuestCheck pGuestCheck, ResPosAPI_TotalsResponse pTotalsResponse) {
            this.CheckSeq = CheckSeq;
            this.EmplObjectnum = EmplObjectnum;
            this.TmedObjectNum = TmedObjectNum;
            this.ppCheckPrintLines = ppCheckPrintLines;
            this.pGuestCheck = pGuestCheck;
            this.pTotalsResponse = pTotalsResponse;
        }
    }
}
