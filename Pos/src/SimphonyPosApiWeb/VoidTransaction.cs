namespace SimphonyPosApiWeb {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="VoidTransaction", WrapperNamespace="http://micros-hosting.com/EGateway/", IsWrapped=true)]
    public class VoidTransactionRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=0)]
        public string vendorCode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=1)]
        public SimphonyPosApi_GuestCheck pGuestCheck;
        
        public VoidTransactionRequest() {
        }
        
        public VoidTransactionRequest(string vendorCode, SimphonyPosApi_GuestCheck pGuestCheck) {
            this.vendorCode = vendorCode;
            this.pGuestCheck = pGuestCheck;
        }
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="VoidTransactionResponse", WrapperNamespace="http://micros-hosting.com/EGateway/", IsWrapped=true)]
    public class VoidTransactionResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=0)]
        public SimphonyPosApi_GuestCheck pGuestCheck;
        
        public VoidTransactionResponse() {
        }
        
        public VoidTransactionResponse(SimphonyPosApi_GuestCheck pGuestCheck) {
            this.pGuestCheck = pGuestCheck;
        }
    }
}
