namespace Micross3700ConnectedService {
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.micros.com/RESPOS")]
    public class AddToExistingCheckExRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public ResPosAPI_GuestCheck pGuestCheck;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public ResPosAPI_MenuItem[] ppMenuItems;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public ResPosAPI_ComboMeal[] ppComboMeals;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public ResPosAPI_SvcCharge pServiceChg;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public ResPosAPI_Discount pSubTotalDiscount;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public ResPosAPI_TmedDetailItemEx pTmedDetail;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public ResPosAPI_TotalsResponse pTotalsResponse;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public ArrayOfString ppCheckPrintLines;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        public ArrayOfString ppVoucherOutput;
        
        public AddToExistingCheckExRequestBody() {
        }
        
        public AddToExistingCheckExRequestBody(ResPosAPI_GuestCheck pGuestCheck, ResPosAPI_MenuItem[] ppMenuItems, ResPosAPI_ComboMeal[] ppComboMeals, ResPosAPI_SvcCharge pServiceChg, ResPosAPI_Discount pSubTotalDiscount, ResPosAPI_TmedDetailItemEx pTmedDetail, ResPosAPI_TotalsResponse pTotalsResponse, ArrayOfString ppCheckPrintLines, ArrayOfString ppVoucherOutput) {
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
