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
    public class AddToExistingCheckExResponseBody {
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public schemas.micros.com.RESPOS.ResPosAPI_GuestCheck pGuestCheck;
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public schemas.micros.com.RESPOS.ResPosAPI_MenuItem[] ppMenuItems;
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public schemas.micros.com.RESPOS.ResPosAPI_ComboMeal[] ppComboMeals;
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public schemas.micros.com.RESPOS.ResPosAPI_SvcCharge pServiceChg;
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public schemas.micros.com.RESPOS.ResPosAPI_Discount pSubTotalDiscount;
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public schemas.micros.com.RESPOS.ResPosAPI_TmedDetailItemEx pTmedDetail;
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public schemas.micros.com.RESPOS.ResPosAPI_TotalsResponse pTotalsResponse;
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public schemas.micros.com.RESPOS.ArrayOfString ppCheckPrintLines;
        
        [DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        public schemas.micros.com.RESPOS.ArrayOfString ppVoucherOutput;
        
        public AddToExistingCheckExResponseBody() {
        }
        
        public AddToExistingCheckExResponseBody(schemas.micros.com.RESPOS.ResPosAPI_GuestCheck pGuestCheck, schemas.micros.com.RESPOS.ResPosAPI_MenuItem[] ppMenuItems, schemas.micros.com.RESPOS.ResPosAPI_ComboMeal[] ppComboMeals, schemas.micros.com.RESPOS.ResPosAPI_SvcCharge pServiceChg, schemas.micros.com.RESPOS.ResPosAPI_Discount pSubTotalDiscount, schemas.micros.com.RESPOS.ResPosAPI_TmedDetailItemEx pTmedDetail, schemas.micros.com.RESPOS.ResPosAPI_TotalsResponse pTotalsResponse, schemas.micros.com.RESPOS.ArrayOfString ppCheckPrintLines, schemas.micros.com.RESPOS.ArrayOfString ppVoucherOutput) {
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
