namespace Micross3700ConnectedService {
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.micros.com/RESPOS")]
    public class CheckPrintJobStatusRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public ArrayOfInt ppJobIdList;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public ResPrintAPI_PrintJobStatus[] ppJobStatusList;

        public CheckPrintJobStatusRequestBody() {
        }

        public CheckPrintJobStatusRequestBody(ArrayOfInt ppJobIdList, ResPrintAPI_PrintJobStatus[] ppJobStatusList) {
            this.ppJobIdList = ppJobIdList;
            this.ppJobStatusList = ppJobStatusList;
        }
    }
}
