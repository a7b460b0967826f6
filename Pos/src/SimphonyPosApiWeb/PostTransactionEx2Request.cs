namespace SimphonyPosApiWeb {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="PostTransactionEx2", WrapperNamespace="http://micros-hosting.com/EGateway/", IsWrapped=true)]
    public class PostTransactionEx2Request {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=0)]
        public SimphonyPosApi_GuestCheck pGuestCheck;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=1)]
        public SimphonyPosApi_MenuItemEx[] ppMenuItemsEx;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=2)]
        public SimphonyPosApi_ComboMealEx[] ppComboMealsEx;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=3)]
        public SimphonyPosApi_SvcChargeEx pSvcChargeEx;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=4)]
        public SimphonyPosApi_DiscountEx[] pSubTotalDiscountEx;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=5)]
        public SimphonyPosApi_TmedDetailItemEx2[] pTmedDetailEx2;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=6)]
        public SimphonyPosApi_TotalsResponseEx pTotalsResponseEx;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=7)]
        public string[] ppCheckPrintLines;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=8)]
        public string[] ppVoucherOutput;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=9)]
        public SimphonyPosApi_Extensibility[] checkExtensibilityDetails;
        
        public PostTransactionEx2Request() {
        }
        
        public PostTransactionEx2Request(SimphonyPosApi_GuestCheck pGuestCheck, SimphonyPosApi_MenuItemEx[] ppMenuItemsEx, SimphonyPosApi_ComboMealEx[] ppComboMealsEx, SimphonyPosApi_SvcChargeEx pSvcChargeEx, SimphonyPosApi_DiscountEx[] pSubTotalDiscountEx, SimphonyPosApi_TmedDetailItemEx2[] pTmedDetailEx2, SimphonyPosApi_TotalsResponseEx pTotalsResponseEx, string[] ppCheckPrintLines, string[] ppVoucherOutput, SimphonyPosApi_Extensibility[] checkExtensibilityDetails) {
            this.pGuestCheck = pGuestCheck;
            this.ppMenuItemsEx = ppMenuItemsEx;
            this.ppComboMealsEx = ppComboMealsEx;
            this.pSvcChargeEx = pSvcChargeEx;
            this.pSubTotalDiscountEx = pSubTotalDiscountEx;
            this.pTmedDetailEx2 = pTmedDetailEx2;
            this.pTotalsResponseEx = pTotalsResponseEx;
            this.ppCheckPrintLines = ppCheckPrintLines;
            this.ppVoucherOutput = ppVoucherOutput;
            this.checkExtensibilityDetails = checkExtensibilityDetails;
        }
    }
}
