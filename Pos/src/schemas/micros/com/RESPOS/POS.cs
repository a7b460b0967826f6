namespace schemas.micros.com.RESPOS {
    using System.Runtime.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.micros.com/RESPOS")]
    public partial class CalculateTransactionTotalsRequestBody : object {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public schemas.micros.com.RESPOS.ResPosAPI_MenuItem[] ppMenuItems;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public schemas.micros.com.RESPOS.ResPosAPI_ComboMeal[] ppComboMeals;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public schemas.micros.com.RESPOS.ResPosAPI_SvcCharge pSvcCharge;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public schemas.micros.com.RESPOS.ResPosAPI_Discount pSubtotalDiscount;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=4)]
        public int revenueCenter;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public short orderType;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=6)]
        public int employeeNumber;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public schemas.micros.com.RESPOS.ResPosAPI_TotalsResponse pTotalsResponse;
        
        public CalculateTransactionTotalsRequestBody() {
        }
        
        public CalculateTransactionTotalsRequestBody(
                    schemas.micros.com.RESPOS.ResPosAPI_MenuItem[] ppMenuItems, 
                    schemas.micros.com.RESPOS.ResPosAPI_ComboMeal[] ppComboMeals, 
                    schemas.micros.com.RESPOS.ResPosAPI_SvcCharge pSvcCharge, 
                    schemas.micros.com.RESPOS.ResPosAPI_Discount pSubtotalDiscount, 
                    int revenueCenter, 
                    short orderType, 
                    int employeeNumber, 
                    schemas.micros.com.RESPOS.ResPosAPI_TotalsResponse pTotalsResponse) {
            this.ppMenuItems = ppMenuItems;
            this.ppComboMeals = ppComboMeals;
            this.pSvcCharge = pSvcCharge;
            this.pSubtotalDiscount = pSubtotalDiscount;
            this.revenueCenter = revenueCenter;
            this.orderType = orderType;
            this.employeeNumber = employeeNumber;
            this.pTotalsResponse = pTotalsResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.micros.com/RESPOS")]
    public partial class CalculateTransactionTotalsResponseBody : object {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public schemas.micros.com.RESPOS.ResPosAPI_MenuItem[] ppMenuItems;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public schemas.micros.com.RESPOS.ResPosAPI_ComboMeal[] ppComboMeals;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public schemas.micros.com.RESPOS.ResPosAPI_SvcCharge pSvcCharge;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public schemas.micros.com.RESPOS.ResPosAPI_Discount pSubtotalDiscount;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public schemas.micros.com.RESPOS.ResPosAPI_TotalsResponse pTotalsResponse;
        
        public CalculateTransactionTotalsResponseBody() {
        }
        
        public CalculateTransactionTotalsResponseBody(
                    schemas.micros.com.RESPOS.ResPosAPI_MenuItem[] ppMenuItems, 
                    schemas.micros.com.RESPOS.ResPosAPI_ComboMeal[] ppComboMeals, 
                    schemas.micros.com.RESPOS.ResPosAPI_SvcCharge pSvcCharge, 
                    schemas.micros.com.RESPOS.ResPosAPI_Discount pSubtotalDiscount, 
                    schemas.micros.com.RESPOS.ResPosAPI_TotalsResponse pTotalsResponse) {
            this.ppMenuItems = ppMenuItems;
            this.ppComboMeals = ppComboMeals;
            this.pSvcCharge = pSvcCharge;
            this.pSubtotalDiscount = pSubtotalDiscount;
            this.pTotalsResponse = pTotalsResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.micros.com/RESPOS")]
    public partial class PostTransactionRequestBody : object {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public schemas.micros.com.RESPOS.ResPosAPI_GuestCheck pGuestCheck;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public schemas.micros.com.RESPOS.ResPosAPI_MenuItem[] ppMenuItems;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public schemas.micros.com.RESPOS.ResPosAPI_ComboMeal[] ppComboMeals;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public schemas.micros.com.RESPOS.ResPosAPI_SvcCharge pServiceChg;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public schemas.micros.com.RESPOS.ResPosAPI_Discount pSubTotalDiscount;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public schemas.micros.com.RESPOS.ResPosAPI_TmedDetailItem pTmedDetail;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public schemas.micros.com.RESPOS.ResPosAPI_TotalsResponse pTotalsResponse;
        
        public PostTransactionRequestBody() {
        }
        
        public PostTransactionRequestBody(
                    schemas.micros.com.RESPOS.ResPosAPI_GuestCheck pGuestCheck, 
                    schemas.micros.com.RESPOS.ResPosAPI_MenuItem[] ppMenuItems, 
                    schemas.micros.com.RESPOS.ResPosAPI_ComboMeal[] ppComboMeals, 
                    schemas.micros.com.RESPOS.ResPosAPI_SvcCharge pServiceChg, 
                    schemas.micros.com.RESPOS.ResPosAPI_Discount pSubTotalDiscount, 
                    schemas.micros.com.RESPOS.ResPosAPI_TmedDetailItem pTmedDetail, 
                    schemas.micros.com.RESPOS.ResPosAPI_TotalsResponse pTotalsResponse) {
            this.pGuestCheck = pGuestCheck;
            this.ppMenuItems = ppMenuItems;
            this.ppComboMeals = ppComboMeals;
            this.pServiceChg = pServiceChg;
            this.pSubTotalDiscount = pSubTotalDiscount;
            this.pTmedDetail = pTmedDetail;
            this.pTotalsResponse = pTotalsResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.micros.com/RESPOS")]
    public partial class PostTransactionResponseBody : object {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public schemas.micros.com.RESPOS.ResPosAPI_GuestCheck pGuestCheck;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public schemas.micros.com.RESPOS.ResPosAPI_MenuItem[] ppMenuItems;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public schemas.micros.com.RESPOS.ResPosAPI_ComboMeal[] ppComboMeals;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public schemas.micros.com.RESPOS.ResPosAPI_SvcCharge pServiceChg;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public schemas.micros.com.RESPOS.ResPosAPI_Discount pSubTotalDiscount;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public schemas.micros.com.RESPOS.ResPosAPI_TmedDetailItem pTmedDetail;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public schemas.micros.com.RESPOS.ResPosAPI_TotalsResponse pTotalsResponse;
        
        public PostTransactionResponseBody() {
        }
        
        public PostTransactionResponseBody(
                    schemas.micros.com.RESPOS.ResPosAPI_GuestCheck pGuestCheck, 
                    schemas.micros.com.RESPOS.ResPosAPI_MenuItem[] ppMenuItems, 
                    schemas.micros.com.RESPOS.ResPosAPI_ComboMeal[] ppComboMeals, 
                    schemas.micros.com.RESPOS.ResPosAPI_SvcCharge pServiceChg, 
                    schemas.micros.com.RESPOS.ResPosAPI_Discount pSubTotalDiscount, 
                    schemas.micros.com.RESPOS.ResPosAPI_TmedDetailItem pTmedDetail, 
                    schemas.micros.com.RESPOS.ResPosAPI_TotalsResponse pTotalsResponse) {
            this.pGuestCheck = pGuestCheck;
            this.ppMenuItems = ppMenuItems;
            this.ppComboMeals = ppComboMeals;
            this.pServiceChg = pServiceChg;
            this.pSubTotalDiscount = pSubTotalDiscount;
            this.pTmedDetail = pTmedDetail;
            this.pTotalsResponse = pTotalsResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.micros.com/RESPOS")]
    public partial class PostTransactionExRequestBody : object {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public schemas.micros.com.RESPOS.ResPosAPI_GuestCheck pGuestCheck;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public schemas.micros.com.RESPOS.ResPosAPI_MenuItem[] ppMenuItems;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public schemas.micros.com.RESPOS.ResPosAPI_ComboMeal[] ppComboMeals;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public schemas.micros.com.RESPOS.ResPosAPI_SvcCharge pServiceChg;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public schemas.micros.com.RESPOS.ResPosAPI_Discount pSubTotalDiscount;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public schemas.micros.com.RESPOS.ResPosAPI_TmedDetailItemEx pTmedDetail;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public schemas.micros.com.RESPOS.ResPosAPI_TotalsResponse pTotalsResponse;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public schemas.micros.com.RESPOS.ArrayOfString ppCheckPrintLines;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        public schemas.micros.com.RESPOS.ArrayOfString ppVoucherOutput;
        
        public PostTransactionExRequestBody() {
        }
        
        public PostTransactionExRequestBody(
                    schemas.micros.com.RESPOS.ResPosAPI_GuestCheck pGuestCheck, 
                    schemas.micros.com.RESPOS.ResPosAPI_MenuItem[] ppMenuItems, 
                    schemas.micros.com.RESPOS.ResPosAPI_ComboMeal[] ppComboMeals, 
                    schemas.micros.com.RESPOS.ResPosAPI_SvcCharge pServiceChg, 
                    schemas.micros.com.RESPOS.ResPosAPI_Discount pSubTotalDiscount, 
                    schemas.micros.com.RESPOS.ResPosAPI_TmedDetailItemEx pTmedDetail, 
                    schemas.micros.com.RESPOS.ResPosAPI_TotalsResponse pTotalsResponse, 
                    schemas.micros.com.RESPOS.ArrayOfString ppCheckPrintLines, 
                    schemas.micros.com.RESPOS.ArrayOfString ppVoucherOutput) {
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.micros.com/RESPOS")]
    public partial class PostTransactionExResponseBody : object {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public schemas.micros.com.RESPOS.ResPosAPI_GuestCheck pGuestCheck;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public schemas.micros.com.RESPOS.ResPosAPI_MenuItem[] ppMenuItems;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public schemas.micros.com.RESPOS.ResPosAPI_ComboMeal[] ppComboMeals;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public schemas.micros.com.RESPOS.ResPosAPI_SvcCharge pServiceChg;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public schemas.micros.com.RESPOS.ResPosAPI_Discount pSubTotalDiscount;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public schemas.micros.com.RESPOS.ResPosAPI_TmedDetailItemEx pTmedDetail;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public schemas.micros.com.RESPOS.ResPosAPI_TotalsResponse pTotalsResponse;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public schemas.micros.com.RESPOS.ArrayOfString ppCheckPrintLines;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        public schemas.micros.com.RESPOS.ArrayOfString ppVoucherOutput;
        
        public PostTransactionExResponseBody() {
        }
        
        public PostTransactionExResponseBody(
                    schemas.micros.com.RESPOS.ResPosAPI_GuestCheck pGuestCheck, 
                    schemas.micros.com.RESPOS.ResPosAPI_MenuItem[] ppMenuItems, 
                    schemas.micros.com.RESPOS.ResPosAPI_ComboMeal[] ppComboMeals, 
                    schemas.micros.com.RESPOS.ResPosAPI_SvcCharge pServiceChg, 
                    schemas.micros.com.RESPOS.ResPosAPI_Discount pSubTotalDiscount, 
                    schemas.micros.com.RESPOS.ResPosAPI_TmedDetailItemEx pTmedDetail, 
                    schemas.micros.com.RESPOS.ResPosAPI_TotalsResponse pTotalsResponse, 
                    schemas.micros.com.RESPOS.ArrayOfString ppCheckPrintLines, 
                    schemas.micros.com.RESPOS.ArrayOfString ppVoucherOutput) {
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.micros.com/RESPOS")]
    public partial class AddToExistingCheckRequestBody : object {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public schemas.micros.com.RESPOS.ResPosAPI_GuestCheck pGuestCheck;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public schemas.micros.com.RESPOS.ResPosAPI_MenuItem[] ppMenuItems;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public schemas.micros.com.RESPOS.ResPosAPI_ComboMeal[] ppComboMeals;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public schemas.micros.com.RESPOS.ResPosAPI_SvcCharge pServiceChg;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public schemas.micros.com.RESPOS.ResPosAPI_Discount pSubTotalDiscount;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public schemas.micros.com.RESPOS.ResPosAPI_TmedDetailItem pTmedDetail;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public schemas.micros.com.RESPOS.ResPosAPI_TotalsResponse pTotalsResponse;
        
        public AddToExistingCheckRequestBody() {
        }
        
        public AddToExistingCheckRequestBody(
                    schemas.micros.com.RESPOS.ResPosAPI_GuestCheck pGuestCheck, 
                    schemas.micros.com.RESPOS.ResPosAPI_MenuItem[] ppMenuItems, 
                    schemas.micros.com.RESPOS.ResPosAPI_ComboMeal[] ppComboMeals, 
                    schemas.micros.com.RESPOS.ResPosAPI_SvcCharge pServiceChg, 
                    schemas.micros.com.RESPOS.ResPosAPI_Discount pSubTotalDiscount, 
                    schemas.micros.com.RESPOS.ResPosAPI_TmedDetailItem pTmedDetail, 
                    schemas.micros.com.RESPOS.ResPosAPI_TotalsResponse pTotalsResponse) {
            this.pGuestCheck = pGuestCheck;
            this.ppMenuItems = ppMenuItems;
            this.ppComboMeals = ppComboMeals;
            this.pServiceChg = pServiceChg;
            this.pSubTotalDiscount = pSubTotalDiscount;
            this.pTmedDetail = pTmedDetail;
            this.pTotalsResponse = pTotalsResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.micros.com/RESPOS")]
    public partial class AddToExistingCheckResponseBody : object {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public schemas.micros.com.RESPOS.ResPosAPI_GuestCheck pGuestCheck;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public schemas.micros.com.RESPOS.ResPosAPI_MenuItem[] ppMenuItems;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public schemas.micros.com.RESPOS.ResPosAPI_ComboMeal[] ppComboMeals;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public schemas.micros.com.RESPOS.ResPosAPI_SvcCharge pServiceChg;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public schemas.micros.com.RESPOS.ResPosAPI_Discount pSubTotalDiscount;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public schemas.micros.com.RESPOS.ResPosAPI_TmedDetailItem pTmedDetail;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public schemas.micros.com.RESPOS.ResPosAPI_TotalsResponse pTotalsResponse;
        
        public AddToExistingCheckResponseBody() {
        }
        
        public AddToExistingCheckResponseBody(
                    schemas.micros.com.RESPOS.ResPosAPI_GuestCheck pGuestCheck, 
                    schemas.micros.com.RESPOS.ResPosAPI_MenuItem[] ppMenuItems, 
                    schemas.micros.com.RESPOS.ResPosAPI_ComboMeal[] ppComboMeals, 
                    schemas.micros.com.RESPOS.ResPosAPI_SvcCharge pServiceChg, 
                    schemas.micros.com.RESPOS.ResPosAPI_Discount pSubTotalDiscount, 
                    schemas.micros.com.RESPOS.ResPosAPI_TmedDetailItem pTmedDetail, 
                    schemas.micros.com.RESPOS.ResPosAPI_TotalsResponse pTotalsResponse) {
            this.pGuestCheck = pGuestCheck;
            this.ppMenuItems = ppMenuItems;
            this.ppComboMeals = ppComboMeals;
            this.pServiceChg = pServiceChg;
            this.pSubTotalDiscount = pSubTotalDiscount;
            this.pTmedDetail = pTmedDetail;
            this.pTotalsResponse = pTotalsResponse;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.micros.com/RESPOS")]
    public partial class AddToExistingCheckExRequestBody : object {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public schemas.micros.com.RESPOS.ResPosAPI_GuestCheck pGuestCheck;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public schemas.micros.com.RESPOS.ResPosAPI_MenuItem[] ppMenuItems;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public schemas.micros.com.RESPOS.ResPosAPI_ComboMeal[] ppComboMeals;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public schemas.micros.com.RESPOS.ResPosAPI_SvcCharge pServiceChg;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public schemas.micros.com.RESPOS.ResPosAPI_Discount pSubTotalDiscount;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public schemas.micros.com.RESPOS.ResPosAPI_TmedDetailItemEx pTmedDetail;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public schemas.micros.com.RESPOS.ResPosAPI_TotalsResponse pTotalsResponse;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public schemas.micros.com.RESPOS.ArrayOfString ppCheckPrintLines;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        public schemas.micros.com.RESPOS.ArrayOfString ppVoucherOutput;
        
        public AddToExistingCheckExRequestBody() {
        }
        
        public AddToExistingCheckExRequestBody(
                    schemas.micros.com.RESPOS.ResPosAPI_GuestCheck pGuestCheck, 
                    schemas.micros.com.RESPOS.ResPosAPI_MenuItem[] ppMenuItems, 
                    schemas.micros.com.RESPOS.ResPosAPI_ComboMeal[] ppComboMeals, 
                    schemas.micros.com.RESPOS.ResPosAPI_SvcCharge pServiceChg, 
                    schemas.micros.com.RESPOS.ResPosAPI_Discount pSubTotalDiscount, 
                    schemas.micros.com.RESPOS.ResPosAPI_TmedDetailItemEx pTmedDetail, 
                    schemas.micros.com.RESPOS.ResPosAPI_TotalsResponse pTotalsResponse, 
                    schemas.micros.com.RESPOS.ArrayOfString ppCheckPrintLines, 
                    schemas.micros.com.RESPOS.ArrayOfString ppVoucherOutput) {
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
