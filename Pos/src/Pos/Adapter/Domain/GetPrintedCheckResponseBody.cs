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
    public class GetPrintedCheckResponseBody {
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public schemas.micros.com.RESPOS.ArrayOfString ppCheckPrintLines;
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public schemas.micros.com.RESPOS.ResPosAPI_GuestCheck pGuestCheck;
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public schemas.micros.com.RESPOS.ResPosAPI_TotalsResponse pTotalsResponse;
        
        public GetPrintedCheckResponseBody() {
        }
        
        public GetPrintedCheckResponseBody(schemas.micros.com.RESPOS.ArrayOfString ppCheckPrintLines, schemas.micros.com.RESPOS.ResPosAPI_GuestCheck pGuestCheck, schemas.micros.com.RESPOS.ResPosAPI_TotalsResponse pTotalsResponse) {
            this.ppCheckPrintLines = ppCheckPrintLines;
            this.pGuestCheck = pGuestCheck;
            this.pTotalsResponse = pTotalsResponse;
        }
    }
}
