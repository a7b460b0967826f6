namespace Micross3700ConnectedService {
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.micros.com/RESPOS")]
    public class GetOpenChecksRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int employeeObjectNum;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public ResPosAPI_CheckSummary[] ppCheckSummaryArray;
        
        public GetOpenChecksRequestBody() {
        }
        
        public GetOpenChecksRequestBody(int employeeObjectNum, ResPosAPI_CheckSummary[] ppCheckSummaryArray) {
            this.employeeObjectNum = employeeObjectNum;
            this.ppCheckSummaryArray = ppCheckSummaryArray;
        }
    }
}
