namespace Micross3700ConnectedService {
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.micros.com/RESPOS")]
    public class GetOpenChecksResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public ResPosAPI_CheckSummary[] ppCheckSummaryArray;
        
        public GetOpenChecksResponseBody() {
        }
        
        public GetOpenChecksResponseBody(ResPosAPI_CheckSummary[] ppCheckSummaryArray) {
            this.ppCheckSummaryArray = ppCheckSummaryArray;
        }
    }
}
