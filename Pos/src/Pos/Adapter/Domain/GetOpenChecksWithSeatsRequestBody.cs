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
    public class GetOpenChecksWithSeatsRequestBody {
        
        [DataMemberAttribute(Order=0)]
        public int employeeObjectNum;
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public schemas.micros.com.RESPOS.ResPosAPI_CheckSummaryWithSeats[] ppCheckSummaryArrayWithSeats;
        
        public GetOpenChecksWithSeatsRequestBody() {
        }
        
        public GetOpenChecksWithSeatsRequestBody(int employeeObjectNum, schemas.micros.com.RESPOS.ResPosAPI_CheckSummaryWithSeats[] ppCheckSummaryArrayWithSeats) {
            this.employeeObjectNum = employeeObjectNum;
            this.ppCheckSummaryArrayWithSeats = ppCheckSummaryArrayWithSeats;
        }
    }
}
