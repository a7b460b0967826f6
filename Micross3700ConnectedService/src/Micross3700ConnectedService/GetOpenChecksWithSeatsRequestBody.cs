namespace Micross3700ConnectedService {
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.micros.com/RESPOS")]
    public class GetOpenChecksWithSeatsRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int employeeObjectNum;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public ResPosAPI_CheckSummaryWithSeats[] ppCheckSummaryArrayWithSeats;
        
        public GetOpenChecksWithSeatsRequestBody() {
        }
        
        public GetOpenChecksWithSeatsRequestBody(int employeeObjectNum, ResPosAPI_CheckSummaryWithSeats[] ppCheckSummaryArrayWithSeats) {
            this.employeeObjectNum = employeeObjectNum;
            this.ppCheckSummaryArrayWithSeats = ppCheckSummaryArrayWithSeats;
        }
    }
}
