namespace SimphonyPosApiWeb {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CalculateTransactionTotalsEx", WrapperNamespace="http://micros-hosting.com/EGateway/", IsWrapped=true)]
    public class CalculateTransactionTotalsExRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=0)]
        public SimphonyPosApi_MenuItemEx[] ppMenuItemsEx;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=1)]
        public SimphonyPosApi_ComboMealEx[] ppComboMealsEx;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=2)]
        public SimphonyPosApi_SvcChargeEx pSvcChargeEx;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=3)]
        public SimphonyPosApi_DiscountEx[] pSubTotalDiscountEx;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=4)]
        public int revenueCenterObjectNum;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=5)]
        public short orderType;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=6)]
        public int employeeObjectNum;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=7)]
        public int checkGuestcount;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=8)]
        public SimphonyPosApi_TotalsResponseEx pTotalsResponseEx;
        
        public CalculateTransactionTotalsExRequest() {
        }
        
        public CalculateTransactionTotalsExRequest(SimphonyPosApi_MenuItemEx[] ppMenuItemsEx, SimphonyPosApi_ComboMealEx[] ppComboMealsEx, SimphonyPosApi_SvcChargeEx pSvcChargeEx, SimphonyPosApi_DiscountEx[] pSubTotalDiscountEx, int revenueCenterObjectNum, short orderType, int employeeObjectNum, int checkGuestcount, SimphonyPosApi_TotalsResponseEx pTotalsResponseEx) {
            this.ppMenuItemsEx = ppMenuItemsEx;
            this.ppComboMealsEx = ppComboMealsEx;
            this.pSvcChargeEx = pSvcChargeEx;
            this.pSubTotalDiscountEx = pSubTotalDiscountEx;
            this.revenueCenterObjectNum = revenueCenterObjectNum;
            this.orderType = orderType;
            this.employeeObjectNum = employeeObjectNum;
            this.checkGuestcount = checkGuestcount;
            this.pTotalsResponseEx = pTotalsResponseEx;
        }
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CalculateTransactionTotalsExResponse", WrapperNamespace="http://micros-hosting.com/EGateway/", IsWrapped=true)]
    public class CalculateTransactionTotalsExResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=0)]
        public SimphonyPosApi_MenuItemEx[] ppMenuItemsEx;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=1)]
        public SimphonyPosApi_ComboMealEx[] ppComboMealsEx;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=2)]
        public SimphonyPosApi_SvcChargeEx pSvcChargeEx;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=3)]
        public SimphonyPosApi_DiscountEx[] pSubTotalDiscountEx;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://micros-hosting.com/EGateway/", Order=4)]
        public SimphonyPosApi_TotalsResponseEx pTotalsResponseEx;
        
        public CalculateTransactionTotalsExResponse() {
        }
        
        public CalculateTransactionTotalsExResponse(SimphonyPosApi_MenuItemEx[] ppMenuItemsEx, SimphonyPosApi_ComboMealEx[] ppComboMealsEx, SimphonyPosApi_SvcChargeEx pSvcChargeEx, SimphonyPosApi_DiscountEx[] pSubTotalDiscountEx, SimphonyPosApi_TotalsResponseEx pTotalsResponseEx) {
            this.ppMenuItemsEx = ppMenuItemsEx;
            this.ppComboMealsEx = ppComboMealsEx;
            this.pSvcChargeEx = pSvcChargeEx;
            this.pSubTotalDiscountEx = pSubTotalDiscountEx;
            this.pTotalsResponseEx = pTotalsResponseEx;
        }
    }
}
