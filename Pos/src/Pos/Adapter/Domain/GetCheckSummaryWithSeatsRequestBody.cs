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
    public class GetCheckSummaryWithSeatsRequestBody {
        
        [DataMemberAttribute(Order=0)]
        public int checkSeq;
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string employeeIdNum;
        
        [DataMemberAttribute(Order=2)]
        public int employeeObjectNum;
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public schemas.micros.com.RESPOS.ResPosAPI_CheckSummaryWithSeats pCheckSummary;
        
        public GetCheckSummaryWithSeatsRequestBody() {
        }
        
        public GetCheckSummaryWithSeatsRequestBody(int checkSeq, string employeeIdNum, int employeeObjectNum, schemas.micros.com.RESPOS.ResPosAPI_CheckSummaryWithSeats pCheckSummary) {
            this.checkSeq = checkSeq;
            this.employeeIdNum = employeeIdNum;
            this.employeeObjectNum = employeeObjectNum;
            this.pCheckSummary = pCheckSummary;
        }
    }
}
