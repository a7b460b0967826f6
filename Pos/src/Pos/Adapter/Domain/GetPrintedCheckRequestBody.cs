using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;

using schemas.micros.com.RESPOS;

#pragma warning disable 1591


namespace Pos.Adapter.Domain
{
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DataContractAttribute(Namespace="http://schemas.micros.com/RESPOS")]
    public class GetPrintedCheckRequestBody {
        
        [DataMemberAttribute(Order=0)]
        public int CheckSeq;
        
        [DataMemberAttribute(Order=1)]
        public int EmplObjectnum;
        
        [DataMemberAttribute(Order=2)]
        public int TmedObjectNum;
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public schemas.micros.com.RESPOS.ArrayOfString ppCheckPrintLines;
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public schemas.micros.com.RESPOS.ResPosAPI_GuestCheck pGuestCheck;
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public schemas.micros.com.RESPOS.ResPosAPI_TotalsResponse pTotalsResponse;
        
        public GetPrintedCheckRequestBody() {
        }
        
        public GetPrintedCheckRequestBody(int CheckSeq, int EmplObjectnum, int TmedObjectNum, schemas.micros.com.RESPOS.ArrayOfString ppCheckPrintLines, schemas.micros.com.RESPOS.ResPosAPI_GuestCheck pGuestCheck, schemas.micros.com.RESPOS.ResPosAPI_TotalsResponse pTotalsResponse) {
            this.CheckSeq = CheckSeq;
            this.EmplObjectnum = EmplObjectnum;
            this.TmedObjectNum = TmedObjectNum;
            this.ppCheckPrintLines = ppCheckPrintLines;
            this.pGuestCheck = pGuestCheck;
            this.pTotalsResponse = pTotalsResponse;
        }
    }
}
