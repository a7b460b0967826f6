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
    public class GetOpenChecksResponseBody {
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public schemas.micros.com.RESPOS.ResPosAPI_CheckSummary[] ppCheckSummaryArray;
        
        public GetOpenChecksResponseBody() {
        }
        
        public GetOpenChecksResponseBody(schemas.micros.com.RESPOS.ResPosAPI_CheckSummary[] ppCheckSummaryArray) {
            this.ppCheckSummaryArray = ppCheckSummaryArray;
        }
    }
}
