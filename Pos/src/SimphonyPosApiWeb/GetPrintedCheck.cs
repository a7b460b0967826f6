namespace SimphonyPosApiWeb {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetPrintedCheck", WrapperNamespace="http://micros-hosting.com/EGateway/", IsWrapped=true)]
    public class GetPrintedCheckRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=0)]
        public string vendorCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=1)]
        public int CheckSeq;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=2)]
        public int EmplObjectnum;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=3)]
        public int TmedObjectNum;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=4)]
        public SimphonyPosApi_CheckPrintResponse ppCheckPrintLines;
        
        public GetPrintedCheckRequest() {
        }
        
        public GetPrintedCheckRequest(string vendorCode, int CheckSeq, int EmplObjectnum, int TmedObjectNum, SimphonyPosApi_CheckPrintResponse ppCheckPrintLines) {
            this.vendorCode = vendorCode;
            this.CheckSeq = CheckSeq;
            this.EmplObjectnum = EmplObjectnum;
            this.TmedObjectNum = TmedObjectNum;
            this.ppCheckPrintLines = ppCheckPrintLines;
        }
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetPrintedCheckResponse", WrapperNamespace="http://micros-hosting.com/EGateway/", IsWrapped=true)]
    public class GetPrintedCheckResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=0)]
        public SimphonyPosApi_CheckPrintResponse ppCheckPrintLines;
        
        public GetPrintedCheckResponse() {
        }
        
        public GetPrintedCheckResponse(SimphonyPosApi_CheckPrintResponse ppCheckPrintLines) {
            this.ppCheckPrintLines = ppCheckPrintLines;
        }
    }
}
