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
    public class CheckPrintJobStatusResponseBody {
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public schemas.micros.com.RESPOS.ArrayOfInt ppJobIdList;
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public schemas.micros.com.RESPOS.ResPrintAPI_PrintJobStatus[] ppJobStatusList;
        
        public CheckPrintJobStatusResponseBody() {
        }
        
        public CheckPrintJobStatusResponseBody(schemas.micros.com.RESPOS.ArrayOfInt ppJobIdList, schemas.micros.com.RESPOS.ResPrintAPI_PrintJobStatus[] ppJobStatusList) {
            this.ppJobIdList = ppJobIdList;
            this.ppJobStatusList = ppJobStatusList;
        }
    }
}
