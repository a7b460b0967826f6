namespace SimphonyPosApiWeb {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="AddToExistingCheckExResponse", WrapperNamespace="http://micros-hosting.com/EGateway/", IsWrapped=true)]
    public class AddToExistingCheckExResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=0)]
        public SimphonyPosApi_GuestCheck pGuestCheck;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=1)]
        public SimphonyPosApi_MenuItem[] ppMenuItems;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=2)]
        public SimphonyPosApi_ComboMeal[] ppComboMeals;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=3)]
        public SimphonyPosApi_SvcCharge pServiceChg;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=4)]
        public SimphonyPosApi_Discount pSubTotalDiscount;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=5)]
        public SimphonyPosApi_TmedDetailItemEx pTmedDetail;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=6)]
        public SimphonyPosApi_TotalsResponse pTotalsResponse;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=7)]
        public string[] ppCheckPrintLines;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=8)]
        public string[] ppVoucherOutput;
        
        public AddToExistingCheckExResponse() {
        }
        
        public AddToExistingCheckExResponse(SimphonyPosApi_GuestCheck pGuestCheck, SimphonyPosApi_MenuItem[] ppMenuItems, SimphonyPosApi_ComboMeal[] ppComboMeals, SimphonyPosApi_SvcCharge pServiceChg, SimphonyPosApi_Discount pSubTotalDiscount, SimphonyPosApi_TmedDetailItemEx pTmedDetail, SimphonyPosApi_TotalsResponse pTotalsResponse, string[] ppCheckPrintLines, string[] ppVoucherOutput) {
            this.pGuestCheck = pGuestCheck;
            this.ppMenuItems = ppMenuItems;
            this.ppComboMeals = ppComboMeals;
            this.pServiceChg = pServiceChg;
            this.pSubTotalDiscount = pSubTotalDiscount;
            this.pTmedDetail = pTmedDetail;
            this.pTotalsResponse = pTotalsResponse;
            this.ppCheckPrintLines = ppCheckPrintLines;
            this.ppVoucherOutput = ppVoucherOutput;
        }
    }
}
