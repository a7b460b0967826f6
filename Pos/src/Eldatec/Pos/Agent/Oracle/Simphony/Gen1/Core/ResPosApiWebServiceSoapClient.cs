namespace Eldatec.Pos.Agent.Oracle.Simphony.Gen1.Core
{
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class ResPosApiWebServiceSoapClient : System.ServiceModel.ClientBase<ResPosApiWebServiceSoap>, ResPosApiWebServiceSoap {
        
        public ResPosApiWebServiceSoapClient() {
        }
        
        public ResPosApiWebServiceSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public ResPosApiWebServiceSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ResPosApiWebServiceSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ResPosApiWebServiceSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CalculateTransactionTotalsResponse ResPosApiWebServiceSoap.CalculateTransactionTotals(CalculateTransactionTotalsRequest request) {
            return base.Channel.CalculateTransactionTotals(request);
        }
        
        public void CalculateTransactionTotals(ref schemas.micros.com.RESPOS.ResPosAPI_MenuItem[] ppMenuItems, ref schemas.micros.com.RESPOS.ResPosAPI_ComboMeal[] ppComboMeals, ref schemas.micros.com.RESPOS.ResPosAPI_SvcCharge pSvcCharge, ref schemas.micros.com.RESPOS.ResPosAPI_Discount pSubtotalDiscount, int revenueCenter, short orderType, int employeeNumber, ref schemas.micros.com.RESPOS.ResPosAPI_TotalsResponse pTotalsResponse) {
            CalculateTransactionTotalsRequest inValue = new CalculateTransactionTotalsRequest();
            inValue.Body = new CalculateTransactionTotalsRequestBody();
            inValue.Body.ppMenuItems = ppMenuItems;
            inValue.Body.ppComboMeals = ppComboMeals;
            inValue.Body.pSvcCharge = pSvcCharge;
            inValue.Body.pSubtotalDiscount = pSubtotalDiscount;
            inValue.Body.revenueCenter = revenueCenter;
            inValue.Body.orderType = orderType;
            inValue.Body.employeeNumber = employeeNumber;
            inValue.Body.pTotalsResponse = pTotalsResponse;
            CalculateTransactionTotalsResponse retVal = ((ResPosApiWebServiceSoap)(this)).CalculateTransactionTotals(inValue);
            ppMenuItems = retVal.Body.ppMenuItems;
            ppComboMeals = retVal.Body.ppComboMeals;
            pSvcCharge = retVal.Body.pSvcCharge;
            pSubtotalDiscount = retVal.Body.pSubtotalDiscount;
            pTotalsResponse = retVal.Body.pTotalsResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<CalculateTransactionTotalsResponse> ResPosApiWebServiceSoap.CalculateTransactionTotalsAsync(CalculateTransactionTotalsRequest request) {
            return base.Channel.CalculateTransactionTotalsAsync(request);
        }
        
        public System.Threading.Tasks.Task<CalculateTransactionTotalsResponse> CalculateTransactionTotalsAsync(schemas.micros.com.RESPOS.ResPosAPI_MenuItem[] ppMenuItems, schemas.micros.com.RESPOS.ResPosAPI_ComboMeal[] ppComboMeals, schemas.micros.com.RESPOS.ResPosAPI_SvcCharge pSvcCharge, schemas.micros.com.RESPOS.ResPosAPI_Discount pSubtotalDiscount, int revenueCenter, short orderType, int employeeNumber, schemas.micros.com.RESPOS.ResPosAPI_TotalsResponse pTotalsResponse) {
            CalculateTransactionTotalsRequest inValue = new CalculateTransactionTotalsRequest();
            inValue.Body = new CalculateTransactionTotalsRequestBody();
            inValue.Body.ppMenuItems = ppMenuItems;
            inValue.Body.ppComboMeals = ppComboMeals;
            inValue.Body.pSvcCharge = pSvcCharge;
            inValue.Body.pSubtotalDiscount = pSubtotalDiscount;
            inValue.Body.revenueCenter = revenueCenter;
            inValue.Body.orderType = orderType;
            inValue.Body.employeeNumber = employeeNumber;
            inValue.Body.pTotalsResponse = pTotalsResponse;
            return ((ResPosApiWebServiceSoap)(this)).CalculateTransactionTotalsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PostTransactionResponse ResPosApiWebServiceSoap.PostTransaction(PostTransactionRequest request) {
            return base.Channel.PostTransaction(request);
        }
        
        public void PostTransaction(ref schemas.micros.com.RESPOS.ResPosAPI_GuestCheck pGuestCheck, ref schemas.micros.com.RESPOS.ResPosAPI_MenuItem[] ppMenuItems, ref schemas.micros.com.RESPOS.ResPosAPI_ComboMeal[] ppComboMeals, ref schemas.micros.com.RESPOS.ResPosAPI_SvcCharge pServiceChg, ref schemas.micros.com.RESPOS.ResPosAPI_Discount pSubTotalDiscount, ref schemas.micros.com.RESPOS.ResPosAPI_TmedDetailItem pTmedDetail, ref schemas.micros.com.RESPOS.ResPosAPI_TotalsResponse pTotalsResponse) {
            PostTransactionRequest inValue = new PostTransactionRequest();
            inValue.Body = new PostTransactionRequestBody();
            inValue.Body.pGuestCheck = pGuestCheck;
            inValue.Body.ppMenuItems = ppMenuItems;
            inValue.Body.ppComboMeals = ppComboMeals;
            inValue.Body.pServiceChg = pServiceChg;
            inValue.Body.pSubTotalDiscount = pSubTotalDiscount;
            inValue.Body.pTmedDetail = pTmedDetail;
            inValue.Body.pTotalsResponse = pTotalsResponse;
            PostTransactionResponse retVal = ((ResPosApiWebServiceSoap)(this)).PostTransaction(inValue);
            pGuestCheck = retVal.Body.pGuestCheck;
            ppMenuItems = retVal.Body.ppMenuItems;
            ppComboMeals = retVal.Body.ppComboMeals;
            pServiceChg = retVal.Body.pServiceChg;
            pSubTotalDiscount = retVal.Body.pSubTotalDiscount;
            pTmedDetail = retVal.Body.pTmedDetail;
            pTotalsResponse = retVal.Body.pTotalsResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<PostTransactionResponse> ResPosApiWebServiceSoap.PostTransactionAsync(PostTransactionRequest request) {
            return base.Channel.PostTransactionAsync(request);
        }
        
        public System.Threading.Tasks.Task<PostTransactionResponse> PostTransactionAsync(schemas.micros.com.RESPOS.ResPosAPI_GuestCheck pGuestCheck, schemas.micros.com.RESPOS.ResPosAPI_MenuItem[] ppMenuItems, schemas.micros.com.RESPOS.ResPosAPI_ComboMeal[] ppComboMeals, schemas.micros.com.RESPOS.ResPosAPI_SvcCharge pServiceChg, schemas.micros.com.RESPOS.ResPosAPI_Discount pSubTotalDiscount, schemas.micros.com.RESPOS.ResPosAPI_TmedDetailItem pTmedDetail, schemas.micros.com.RESPOS.ResPosAPI_TotalsResponse pTotalsResponse) {
            PostTransactionRequest inValue = new PostTransactionRequest();
            inValue.Body = new PostTransactionRequestBody();
            inValue.Body.pGuestCheck = pGuestCheck;
            inValue.Body.ppMenuItems = ppMenuItems;
            inValue.Body.ppComboMeals = ppComboMeals;
            inValue.Body.pServiceChg = pServiceChg;
            inValue.Body.pSubTotalDiscount = pSubTotalDiscount;
            inValue.Body.pTmedDetail = pTmedDetail;
            inValue.Body.pTotalsResponse = pTotalsResponse;
            return ((ResPosApiWebServiceSoap)(this)).PostTransactionAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PostTransactionExResponse ResPosApiWebServiceSoap.PostTransactionEx(PostTransactionExRequest request) {
            return base.Channel.PostTransactionEx(request);
        }
        
        public void PostTransactionEx(ref schemas.micros.com.RESPOS.ResPosAPI_GuestCheck pGuestCheck, ref schemas.micros.com.RESPOS.ResPosAPI_MenuItem[] ppMenuItems, ref schemas.micros.com.RESPOS.ResPosAPI_ComboMeal[] ppComboMeals, ref schemas.micros.com.RESPOS.ResPosAPI_SvcCharge pServiceChg, ref schemas.micros.com.RESPOS.ResPosAPI_Discount pSubTotalDiscount, ref schemas.micros.com.RESPOS.ResPosAPI_TmedDetailItemEx pTmedDetail, ref schemas.micros.com.RESPOS.ResPosAPI_TotalsResponse pTotalsResponse, ref schemas.micros.com.RESPOS.ArrayOfString ppCheckPrintLines, ref schemas.micros.com.RESPOS.ArrayOfString ppVoucherOutput) {
            PostTransactionExRequest inValue = new PostTransactionExRequest();
            inValue.Body = new PostTransactionExRequestBody();
            inValue.Body.pGuestCheck = pGuestCheck;
            inValue.Body.ppMenuItems = ppMenuItems;
            inValue.Body.ppComboMeals = ppComboMeals;
            inValue.Body.pServiceChg = pServiceChg;
            inValue.Body.pSubTotalDiscount = pSubTotalDiscount;
            inValue.Body.pTmedDetail = pTmedDetail;
            inValue.Body.pTotalsResponse = pTotalsResponse;
            inValue.Body.ppCheckPrintLines = ppCheckPrintLines;
            inValue.Body.ppVoucherOutput = ppVoucherOutput;
            PostTransactionExResponse retVal = ((ResPosApiWebServiceSoap)(this)).PostTransactionEx(inValue);
            pGuestCheck = retVal.Body.pGuestCheck;
            ppMenuItems = retVal.Body.ppMenuItems;
            ppComboMeals = retVal.Body.ppComboMeals;
            pServiceChg = retVal.Body.pServiceChg;
            pSubTotalDiscount = retVal.Body.pSubTotalDiscount;
            pTmedDetail = retVal.Body.pTmedDetail;
            pTotalsResponse = retVal.Body.pTotalsResponse;
            ppCheckPrintLines = retVal.Body.ppCheckPrintLines;
            ppVoucherOutput = retVal.Body.ppVoucherOutput;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<PostTransactionExResponse> ResPosApiWebServiceSoap.PostTransactionExAsync(PostTransactionExRequest request) {
            return base.Channel.PostTransactionExAsync(request);
        }
        
        public System.Threading.Tasks.Task<PostTransactionExResponse> PostTransactionExAsync(schemas.micros.com.RESPOS.ResPosAPI_GuestCheck pGuestCheck, schemas.micros.com.RESPOS.ResPosAPI_MenuItem[] ppMenuItems, schemas.micros.com.RESPOS.ResPosAPI_ComboMeal[] ppComboMeals, schemas.micros.com.RESPOS.ResPosAPI_SvcCharge pServiceChg, schemas.micros.com.RESPOS.ResPosAPI_Discount pSubTotalDiscount, schemas.micros.com.RESPOS.ResPosAPI_TmedDetailItemEx pTmedDetail, schemas.micros.com.RESPOS.ResPosAPI_TotalsResponse pTotalsResponse, schemas.micros.com.RESPOS.ArrayOfString ppCheckPrintLines, schemas.micros.com.RESPOS.ArrayOfString ppVoucherOutput) {
            PostTransactionExRequest inValue = new PostTransactionExRequest();
            inValue.Body = new PostTransactionExRequestBody();
            inValue.Body.pGuestCheck = pGuestCheck;
            inValue.Body.ppMenuItems = ppMenuItems;
            inValue.Body.ppComboMeals = ppComboMeals;
            inValue.Body.pServiceChg = pServiceChg;
            inValue.Body.pSubTotalDiscount = pSubTotalDiscount;
            inValue.Body.pTmedDetail = pTmedDetail;
            inValue.Body.pTotalsResponse = pTotalsResponse;
            inValue.Body.ppCheckPrintLines = ppCheckPrintLines;
            inValue.Body.ppVoucherOutput = ppVoucherOutput;
            return ((ResPosApiWebServiceSoap)(this)).PostTransactionExAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AddToExistingCheckResponse ResPosApiWebServiceSoap.AddToExistingCheck(AddToExistingCheckRequest request) {
            return base.Channel.AddToExistingCheck(request);
        }
        
        public void AddToExistingCheck(ref schemas.micros.com.RESPOS.ResPosAPI_GuestCheck pGuestCheck, ref schemas.micros.com.RESPOS.ResPosAPI_MenuItem[] ppMenuItems, ref schemas.micros.com.RESPOS.ResPosAPI_ComboMeal[] ppComboMeals, ref schemas.micros.com.RESPOS.ResPosAPI_SvcCharge pServiceChg, ref schemas.micros.com.RESPOS.ResPosAPI_Discount pSubTotalDiscount, ref schemas.micros.com.RESPOS.ResPosAPI_TmedDetailItem pTmedDetail, ref schemas.micros.com.RESPOS.ResPosAPI_TotalsResponse pTotalsResponse) {
            AddToExistingCheckRequest inValue = new AddToExistingCheckRequest();
            inValue.Body = new AddToExistingCheckRequestBody();
            inValue.Body.pGuestCheck = pGuestCheck;
            inValue.Body.ppMenuItems = ppMenuItems;
            inValue.Body.ppComboMeals = ppComboMeals;
            inValue.Body.pServiceChg = pServiceChg;
            inValue.Body.pSubTotalDiscount = pSubTotalDiscount;
            inValue.Body.pTmedDetail = pTmedDetail;
            inValue.Body.pTotalsResponse = pTotalsResponse;
            AddToExistingCheckResponse retVal = ((ResPosApiWebServiceSoap)(this)).AddToExistingCheck(inValue);
            pGuestCheck = retVal.Body.pGuestCheck;
            ppMenuItems = retVal.Body.ppMenuItems;
            ppComboMeals = retVal.Body.ppComboMeals;
            pServiceChg = retVal.Body.pServiceChg;
            pSubTotalDiscount = retVal.Body.pSubTotalDiscount;
            pTmedDetail = retVal.Body.pTmedDetail;
            pTotalsResponse = retVal.Body.pTotalsResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<AddToExistingCheckResponse> ResPosApiWebServiceSoap.AddToExistingCheckAsync(AddToExistingCheckRequest request) {
            return base.Channel.AddToExistingCheckAsync(request);
        }
        
        public System.Threading.Tasks.Task<AddToExistingCheckResponse> AddToExistingCheckAsync(schemas.micros.com.RESPOS.ResPosAPI_GuestCheck pGuestCheck, schemas.micros.com.RESPOS.ResPosAPI_MenuItem[] ppMenuItems, schemas.micros.com.RESPOS.ResPosAPI_ComboMeal[] ppComboMeals, schemas.micros.com.RESPOS.ResPosAPI_SvcCharge pServiceChg, schemas.micros.com.RESPOS.ResPosAPI_Discount pSubTotalDiscount, schemas.micros.com.RESPOS.ResPosAPI_TmedDetailItem pTmedDetail, schemas.micros.com.RESPOS.ResPosAPI_TotalsResponse pTotalsResponse) {
            AddToExistingCheckRequest inValue = new AddToExistingCheckRequest();
            inValue.Body = new AddToExistingCheckRequestBody();
            inValue.Body.pGuestCheck = pGuestCheck;
            inValue.Body.ppMenuItems = ppMenuItems;
            inValue.Body.ppComboMeals = ppComboMeals;
            inValue.Body.pServiceChg = pServiceChg;
            inValue.Body.pSubTotalDiscount = pSubTotalDiscount;
            inValue.Body.pTmedDetail = pTmedDetail;
            inValue.Body.pTotalsResponse = pTotalsResponse;
            return ((ResPosApiWebServiceSoap)(this)).AddToExistingCheckAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AddToExistingCheckExResponse ResPosApiWebServiceSoap.AddToExistingCheckEx(AddToExistingCheckExRequest request) {
            return base.Channel.AddToExistingCheckEx(request);
        }
        
        public void AddToExistingCheckEx(ref schemas.micros.com.RESPOS.ResPosAPI_GuestCheck pGuestCheck, ref schemas.micros.com.RESPOS.ResPosAPI_MenuItem[] ppMenuItems, ref schemas.micros.com.RESPOS.ResPosAPI_ComboMeal[] ppComboMeals, ref schemas.micros.com.RESPOS.ResPosAPI_SvcCharge pServiceChg, ref schemas.micros.com.RESPOS.ResPosAPI_Discount pSubTotalDiscount, ref schemas.micros.com.RESPOS.ResPosAPI_TmedDetailItemEx pTmedDetail, ref schemas.micros.com.RESPOS.ResPosAPI_TotalsResponse pTotalsResponse, ref schemas.micros.com.RESPOS.ArrayOfString ppCheckPrintLines, ref schemas.micros.com.RESPOS.ArrayOfString ppVoucherOutput) {
            AddToExistingCheckExRequest inValue = new AddToExistingCheckExRequest();
            inValue.Body = new AddToExistingCheckExRequestBody();
            inValue.Body.pGuestCheck = pGuestCheck;
            inValue.Body.ppMenuItems = ppMenuItems;
            inValue.Body.ppComboMeals = ppComboMeals;
            inValue.Body.pServiceChg = pServiceChg;
            inValue.Body.pSubTotalDiscount = pSubTotalDiscount;
            inValue.Body.pTmedDetail = pTmedDetail;
            inValue.Body.pTotalsResponse = pTotalsResponse;
            inValue.Body.ppCheckPrintLines = ppCheckPrintLines;
            inValue.Body.ppVoucherOutput = ppVoucherOutput;
            AddToExistingCheckExResponse retVal = ((ResPosApiWebServiceSoap)(this)).AddToExistingCheckEx(inValue);
            pGuestCheck = retVal.Body.pGuestCheck;
            ppMenuItems = retVal.Body.ppMenuItems;
            ppComboMeals = retVal.Body.ppComboMeals;
            pServiceChg = retVal.Body.pServiceChg;
            pSubTotalDiscount = retVal.Body.pSubTotalDiscount;
            pTmedDetail = retVal.Body.pTmedDetail;
            pTotalsResponse = retVal.Body.pTotalsResponse;
            ppCheckPrintLines = retVal.Body.ppCheckPrintLines;
            ppVoucherOutput = retVal.Body.ppVoucherOutput;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<AddToExistingCheckExResponse> ResPosApiWebServiceSoap.AddToExistingCheckExAsync(AddToExistingCheckExRequest request) {
            return base.Channel.AddToExistingCheckExAsync(request);
        }
        
        public System.Threading.Tasks.Task<AddToExistingCheckExResponse> AddToExistingCheckExAsync(schemas.micros.com.RESPOS.ResPosAPI_GuestCheck pGuestCheck, schemas.micros.com.RESPOS.ResPosAPI_MenuItem[] ppMenuItems, schemas.micros.com.RESPOS.ResPosAPI_ComboMeal[] ppComboMeals, schemas.micros.com.RESPOS.ResPosAPI_SvcCharge pServiceChg, schemas.micros.com.RESPOS.ResPosAPI_Discount pSubTotalDiscount, schemas.micros.com.RESPOS.ResPosAPI_TmedDetailItemEx pTmedDetail, schemas.micros.com.RESPOS.ResPosAPI_TotalsResponse pTotalsResponse, schemas.micros.com.RESPOS.ArrayOfString ppCheckPrintLines, schemas.micros.com.RESPOS.ArrayOfString ppVoucherOutput) {
            AddToExistingCheckExRequest inValue = new AddToExistingCheckExRequest();
            inValue.Body = new AddToExistingCheckExRequestBody();
            inValue.Body.pGuestCheck = pGuestCheck;
            inValue.Body.ppMenuItems = ppMenuItems;
            inValue.Body.ppComboMeals = ppComboMeals;
            inValue.Body.pServiceChg = pServiceChg;
            inValue.Body.pSubTotalDiscount = pSubTotalDiscount;
            inValue.Body.pTmedDetail = pTmedDetail;
            inValue.Body.pTotalsResponse = pTotalsResponse;
            inValue.Body.ppCheckPrintLines = ppCheckPrintLines;
            inValue.Body.ppVoucherOutput = ppVoucherOutput;
            return ((ResPosApiWebServiceSoap)(this)).AddToExistingCheckExAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        VoidTransactionResponse ResPosApiWebServiceSoap.VoidTransaction(VoidTransactionRequest request) {
            return base.Channel.VoidTransaction(request);
        }
        
        public void VoidTransaction(ref schemas.micros.com.RESPOS.ResPosAPI_GuestCheck pGuestCheck) {
            VoidTransactionRequest inValue = new VoidTransactionRequest();
            inValue.Body = new VoidTransactionRequestBody();
            inValue.Body.pGuestCheck = pGuestCheck;
            VoidTransactionResponse retVal = ((ResPosApiWebServiceSoap)(this)).VoidTransaction(inValue);
            pGuestCheck = retVal.Body.pGuestCheck;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<VoidTransactionResponse> ResPosApiWebServiceSoap.VoidTransactionAsync(VoidTransactionRequest request) {
            return base.Channel.VoidTransactionAsync(request);
        }
        
        public System.Threading.Tasks.Task<VoidTransactionResponse> VoidTransactionAsync(schemas.micros.com.RESPOS.ResPosAPI_GuestCheck pGuestCheck) {
            VoidTransactionRequest inValue = new VoidTransactionRequest();
            inValue.Body = new VoidTransactionRequestBody();
            inValue.Body.pGuestCheck = pGuestCheck;
            return ((ResPosApiWebServiceSoap)(this)).VoidTransactionAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CheckPrintJobStatusResponse ResPosApiWebServiceSoap.CheckPrintJobStatus(CheckPrintJobStatusRequest request) {
            return base.Channel.CheckPrintJobStatus(request);
        }
        
        public void CheckPrintJobStatus(ref schemas.micros.com.RESPOS.ArrayOfInt ppJobIdList, ref schemas.micros.com.RESPOS.ResPrintAPI_PrintJobStatus[] ppJobStatusList) {
            CheckPrintJobStatusRequest inValue = new CheckPrintJobStatusRequest();
            inValue.Body = new CheckPrintJobStatusRequestBody();
            inValue.Body.ppJobIdList = ppJobIdList;
            inValue.Body.ppJobStatusList = ppJobStatusList;
            CheckPrintJobStatusResponse retVal = ((ResPosApiWebServiceSoap)(this)).CheckPrintJobStatus(inValue);
            ppJobIdList = retVal.Body.ppJobIdList;
            ppJobStatusList = retVal.Body.ppJobStatusList;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<CheckPrintJobStatusResponse> ResPosApiWebServiceSoap.CheckPrintJobStatusAsync(CheckPrintJobStatusRequest request) {
            return base.Channel.CheckPrintJobStatusAsync(request);
        }
        
        public System.Threading.Tasks.Task<CheckPrintJobStatusResponse> CheckPrintJobStatusAsync(schemas.micros.com.RESPOS.ArrayOfInt ppJobIdList, schemas.micros.com.RESPOS.ResPrintAPI_PrintJobStatus[] ppJobStatusList) {
            CheckPrintJobStatusRequest inValue = new CheckPrintJobStatusRequest();
            inValue.Body = new CheckPrintJobStatusRequestBody();
            inValue.Body.ppJobIdList = ppJobIdList;
            inValue.Body.ppJobStatusList = ppJobStatusList;
            return ((ResPosApiWebServiceSoap)(this)).CheckPrintJobStatusAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetPrintedCheckResponse ResPosApiWebServiceSoap.GetPrintedCheck(GetPrintedCheckRequest request) {
            return base.Channel.GetPrintedCheck(request);
        }
        
        public void GetPrintedCheck(int CheckSeq, int EmplObjectnum, int TmedObjectNum, ref schemas.micros.com.RESPOS.ArrayOfString ppCheckPrintLines, ref schemas.micros.com.RESPOS.ResPosAPI_GuestCheck pGuestCheck, ref schemas.micros.com.RESPOS.ResPosAPI_TotalsResponse pTotalsResponse) {
            GetPrintedCheckRequest inValue = new GetPrintedCheckRequest();
            inValue.Body = new GetPrintedCheckRequestBody();
            inValue.Body.CheckSeq = CheckSeq;
            inValue.Body.EmplObjectnum = EmplObjectnum;
            inValue.Body.TmedObjectNum = TmedObjectNum;
            inValue.Body.ppCheckPrintLines = ppCheckPrintLines;
            inValue.Body.pGuestCheck = pGuestCheck;
            inValue.Body.pTotalsResponse = pTotalsResponse;
            GetPrintedCheckResponse retVal = ((ResPosApiWebServiceSoap)(this)).GetPrintedCheck(inValue);
            ppCheckPrintLines = retVal.Body.ppCheckPrintLines;
            pGuestCheck = retVal.Body.pGuestCheck;
            pTotalsResponse = retVal.Body.pTotalsResponse;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetPrintedCheckResponse> ResPosApiWebServiceSoap.GetPrintedCheckAsync(GetPrintedCheckRequest request) {
            return base.Channel.GetPrintedCheckAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetPrintedCheckResponse> GetPrintedCheckAsync(int CheckSeq, int EmplObjectnum, int TmedObjectNum, schemas.micros.com.RESPOS.ArrayOfString ppCheckPrintLines, schemas.micros.com.RESPOS.ResPosAPI_GuestCheck pGuestCheck, schemas.micros.com.RESPOS.ResPosAPI_TotalsResponse pTotalsResponse) {
            GetPrintedCheckRequest inValue = new GetPrintedCheckRequest();
            inValue.Body = new GetPrintedCheckRequestBody();
            inValue.Body.CheckSeq = CheckSeq;
            inValue.Body.EmplObjectnum = EmplObjectnum;
            inValue.Body.TmedObjectNum = TmedObjectNum;
            inValue.Body.ppCheckPrintLines = ppCheckPrintLines;
            inValue.Body.pGuestCheck = pGuestCheck;
            inValue.Body.pTotalsResponse = pTotalsResponse;
            return ((ResPosApiWebServiceSoap)(this)).GetPrintedCheckAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetOpenChecksResponse ResPosApiWebServiceSoap.GetOpenChecks(GetOpenChecksRequest request) {
            return base.Channel.GetOpenChecks(request);
        }
        
        public void GetOpenChecks(int employeeObjectNum, ref schemas.micros.com.RESPOS.ResPosAPI_CheckSummary[] ppCheckSummaryArray) {
            GetOpenChecksRequest inValue = new GetOpenChecksRequest();
            inValue.Body = new GetOpenChecksRequestBody();
            inValue.Body.employeeObjectNum = employeeObjectNum;
            inValue.Body.ppCheckSummaryArray = ppCheckSummaryArray;
            GetOpenChecksResponse retVal = ((ResPosApiWebServiceSoap)(this)).GetOpenChecks(inValue);
            ppCheckSummaryArray = retVal.Body.ppCheckSummaryArray;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetOpenChecksResponse> ResPosApiWebServiceSoap.GetOpenChecksAsync(GetOpenChecksRequest request) {
            return base.Channel.GetOpenChecksAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetOpenChecksResponse> GetOpenChecksAsync(int employeeObjectNum, schemas.micros.com.RESPOS.ResPosAPI_CheckSummary[] ppCheckSummaryArray) {
            GetOpenChecksRequest inValue = new GetOpenChecksRequest();
            inValue.Body = new GetOpenChecksRequestBody();
            inValue.Body.employeeObjectNum = employeeObjectNum;
            inValue.Body.ppCheckSummaryArray = ppCheckSummaryArray;
            return ((ResPosApiWebServiceSoap)(this)).GetOpenChecksAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetOpenChecksWithSeatsResponse ResPosApiWebServiceSoap.GetOpenChecksWithSeats(GetOpenChecksWithSeatsRequest request) {
            return base.Channel.GetOpenChecksWithSeats(request);
        }
        
        public void GetOpenChecksWithSeats(int employeeObjectNum, ref schemas.micros.com.RESPOS.ResPosAPI_CheckSummaryWithSeats[] ppCheckSummaryArrayWithSeats) {
            GetOpenChecksWithSeatsRequest inValue = new GetOpenChecksWithSeatsRequest();
            inValue.Body = new GetOpenChecksWithSeatsRequestBody();
            inValue.Body.employeeObjectNum = employeeObjectNum;
            inValue.Body.ppCheckSummaryArrayWithSeats = ppCheckSummaryArrayWithSeats;
            GetOpenChecksWithSeatsResponse retVal = ((ResPosApiWebServiceSoap)(this)).GetOpenChecksWithSeats(inValue);
            ppCheckSummaryArrayWithSeats = retVal.Body.ppCheckSummaryArrayWithSeats;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetOpenChecksWithSeatsResponse> ResPosApiWebServiceSoap.GetOpenChecksWithSeatsAsync(GetOpenChecksWithSeatsRequest request) {
            return base.Channel.GetOpenChecksWithSeatsAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetOpenChecksWithSeatsResponse> GetOpenChecksWithSeatsAsync(int employeeObjectNum, schemas.micros.com.RESPOS.ResPosAPI_CheckSummaryWithSeats[] ppCheckSummaryArrayWithSeats) {
            GetOpenChecksWithSeatsRequest inValue = new GetOpenChecksWithSeatsRequest();
            inValue.Body = new GetOpenChecksWithSeatsRequestBody();
            inValue.Body.employeeObjectNum = employeeObjectNum;
            inValue.Body.ppCheckSummaryArrayWithSeats = ppCheckSummaryArrayWithSeats;
            return ((ResPosApiWebServiceSoap)(this)).GetOpenChecksWithSeatsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetCheckSummaryWithSeatsResponse ResPosApiWebServiceSoap.GetCheckSummaryWithSeats(GetCheckSummaryWithSeatsRequest request) {
            return base.Channel.GetCheckSummaryWithSeats(request);
        }
        
        public void GetCheckSummaryWithSeats(int checkSeq, string employeeIdNum, ref int employeeObjectNum, ref schemas.micros.com.RESPOS.ResPosAPI_CheckSummaryWithSeats pCheckSummary) {
            GetCheckSummaryWithSeatsRequest inValue = new GetCheckSummaryWithSeatsRequest();
            inValue.Body = new GetCheckSummaryWithSeatsRequestBody();
            inValue.Body.checkSeq = checkSeq;
            inValue.Body.employeeIdNum = employeeIdNum;
            inValue.Body.employeeObjectNum = employeeObjectNum;
            inValue.Body.pCheckSummary = pCheckSummary;
            GetCheckSummaryWithSeatsResponse retVal = ((ResPosApiWebServiceSoap)(this)).GetCheckSummaryWithSeats(inValue);
            employeeObjectNum = retVal.Body.employeeObjectNum;
            pCheckSummary = retVal.Body.pCheckSummary;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetCheckSummaryWithSeatsResponse> ResPosApiWebServiceSoap.GetCheckSummaryWithSeatsAsync(GetCheckSummaryWithSeatsRequest request) {
            return base.Channel.GetCheckSummaryWithSeatsAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetCheckSummaryWithSeatsResponse> GetCheckSummaryWithSeatsAsync(int checkSeq, string employeeIdNum, int employeeObjectNum, schemas.micros.com.RESPOS.ResPosAPI_CheckSummaryWithSeats pCheckSummary) {
            GetCheckSummaryWithSeatsRequest inValue = new GetCheckSummaryWithSeatsRequest();
            inValue.Body = new GetCheckSummaryWithSeatsRequestBody();
            inValue.Body.checkSeq = checkSeq;
            inValue.Body.employeeIdNum = employeeIdNum;
            inValue.Body.employeeObjectNum = employeeObjectNum;
            inValue.Body.pCheckSummary = pCheckSummary;
            return ((ResPosApiWebServiceSoap)(this)).GetCheckSummaryWithSeatsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LockDispatchResponse ResPosApiWebServiceSoap.LockDispatch(LockDispatchRequest request) {
            return base.Channel.LockDispatch(request);
        }
        
        public void LockDispatch(ref schemas.micros.com.RESPOS.ResPosAPI_GuestCheck pGuestCheck, bool bLock) {
            LockDispatchRequest inValue = new LockDispatchRequest();
            inValue.Body = new LockDispatchRequestBody();
            inValue.Body.pGuestCheck = pGuestCheck;
            inValue.Body.bLock = bLock;
            LockDispatchResponse retVal = ((ResPosApiWebServiceSoap)(this)).LockDispatch(inValue);
            pGuestCheck = retVal.Body.pGuestCheck;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<LockDispatchResponse> ResPosApiWebServiceSoap.LockDispatchAsync(LockDispatchRequest request) {
            return base.Channel.LockDispatchAsync(request);
        }
        
        public System.Threading.Tasks.Task<LockDispatchResponse> LockDispatchAsync(schemas.micros.com.RESPOS.ResPosAPI_GuestCheck pGuestCheck, bool bLock) {
            LockDispatchRequest inValue = new LockDispatchRequest();
            inValue.Body = new LockDispatchRequestBody();
            inValue.Body.pGuestCheck = pGuestCheck;
            inValue.Body.bLock = bLock;
            return ((ResPosApiWebServiceSoap)(this)).LockDispatchAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AddPaymentBySeatResponse ResPosApiWebServiceSoap.AddPaymentBySeat(AddPaymentBySeatRequest request) {
            return base.Channel.AddPaymentBySeat(request);
        }
        
        public void AddPaymentBySeat(ref schemas.micros.com.RESPOS.ResPosAPI_GuestCheck pGuestCheck, ref schemas.micros.com.RESPOS.ResPosAPI_SeatPayment[] ppCheckSeatPayment, ref schemas.micros.com.RESPOS.ArrayOfString ppCheckPrintLines, ref schemas.micros.com.RESPOS.ResPosAPI_SeatSummary[] ppSeatResponse, ref schemas.micros.com.RESPOS.ResPosAPI_SeatTmedVoucher[] ppSeatVoucherOutput) {
            AddPaymentBySeatRequest inValue = new AddPaymentBySeatRequest();
            inValue.Body = new AddPaymentBySeatRequestBody();
            inValue.Body.pGuestCheck = pGuestCheck;
            inValue.Body.ppCheckSeatPayment = ppCheckSeatPayment;
            inValue.Body.ppCheckPrintLines = ppCheckPrintLines;
            inValue.Body.ppSeatResponse = ppSeatResponse;
            inValue.Body.ppSeatVoucherOutput = ppSeatVoucherOutput;
            AddPaymentBySeatResponse retVal = ((ResPosApiWebServiceSoap)(this)).AddPaymentBySeat(inValue);
            pGuestCheck = retVal.Body.pGuestCheck;
            ppCheckSeatPayment = retVal.Body.ppCheckSeatPayment;
            ppCheckPrintLines = retVal.Body.ppCheckPrintLines;
            ppSeatResponse = retVal.Body.ppSeatResponse;
            ppSeatVoucherOutput = retVal.Body.ppSeatVoucherOutput;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<AddPaymentBySeatResponse> ResPosApiWebServiceSoap.AddPaymentBySeatAsync(AddPaymentBySeatRequest request) {
            return base.Channel.AddPaymentBySeatAsync(request);
        }
        
        public System.Threading.Tasks.Task<AddPaymentBySeatResponse> AddPaymentBySeatAsync(schemas.micros.com.RESPOS.ResPosAPI_GuestCheck pGuestCheck, schemas.micros.com.RESPOS.ResPosAPI_SeatPayment[] ppCheckSeatPayment, schemas.micros.com.RESPOS.ArrayOfString ppCheckPrintLines, schemas.micros.com.RESPOS.ResPosAPI_SeatSummary[] ppSeatResponse, schemas.micros.com.RESPOS.ResPosAPI_SeatTmedVoucher[] ppSeatVoucherOutput) {
            AddPaymentBySeatRequest inValue = new AddPaymentBySeatRequest();
            inValue.Body = new AddPaymentBySeatRequestBody();
            inValue.Body.pGuestCheck = pGuestCheck;
            inValue.Body.ppCheckSeatPayment = ppCheckSeatPayment;
            inValue.Body.ppCheckPrintLines = ppCheckPrintLines;
            inValue.Body.ppSeatResponse = ppSeatResponse;
            inValue.Body.ppSeatVoucherOutput = ppSeatVoucherOutput;
            return ((ResPosApiWebServiceSoap)(this)).AddPaymentBySeatAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetGiftCardItemsOnCheckResponse ResPosApiWebServiceSoap.GetGiftCardItemsOnCheck(GetGiftCardItemsOnCheckRequest request) {
            return base.Channel.GetGiftCardItemsOnCheck(request);
        }
        
        public void GetGiftCardItemsOnCheck(int checkSeq, int employeeObjectNum, schemas.micros.com.RESPOS.ResPosApi_GiftCardItemDef[] pRequestedGiftCardItems, ref schemas.micros.com.RESPOS.ResPosAPI_GiftCardItem[] ppItems) {
            GetGiftCardItemsOnCheckRequest inValue = new GetGiftCardItemsOnCheckRequest();
            inValue.Body = new GetGiftCardItemsOnCheckRequestBody();
            inValue.Body.checkSeq = checkSeq;
            inValue.Body.employeeObjectNum = employeeObjectNum;
            inValue.Body.pRequestedGiftCardItems = pRequestedGiftCardItems;
            inValue.Body.ppItems = ppItems;
            GetGiftCardItemsOnCheckResponse retVal = ((ResPosApiWebServiceSoap)(this)).GetGiftCardItemsOnCheck(inValue);
            ppItems = retVal.Body.ppItems;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetGiftCardItemsOnCheckResponse> ResPosApiWebServiceSoap.GetGiftCardItemsOnCheckAsync(GetGiftCardItemsOnCheckRequest request) {
            return base.Channel.GetGiftCardItemsOnCheckAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetGiftCardItemsOnCheckResponse> GetGiftCardItemsOnCheckAsync(int checkSeq, int employeeObjectNum, schemas.micros.com.RESPOS.ResPosApi_GiftCardItemDef[] pRequestedGiftCardItems, schemas.micros.com.RESPOS.ResPosAPI_GiftCardItem[] ppItems) {
            GetGiftCardItemsOnCheckRequest inValue = new GetGiftCardItemsOnCheckRequest();
            inValue.Body = new GetGiftCardItemsOnCheckRequestBody();
            inValue.Body.checkSeq = checkSeq;
            inValue.Body.employeeObjectNum = employeeObjectNum;
            inValue.Body.pRequestedGiftCardItems = pRequestedGiftCardItems;
            inValue.Body.ppItems = ppItems;
            return ((ResPosApiWebServiceSoap)(this)).GetGiftCardItemsOnCheckAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AddVouchersOnExistingCheckResponse ResPosApiWebServiceSoap.AddVouchersOnExistingCheck(AddVouchersOnExistingCheckRequest request) {
            return base.Channel.AddVouchersOnExistingCheck(request);
        }
        
        public void AddVouchersOnExistingCheck(ref schemas.micros.com.RESPOS.ResPosAPI_GuestCheck pGuestCheck, ref schemas.micros.com.RESPOS.ResPosAPI_TmedDetailItemEx pSvtTmedDetail, ref schemas.micros.com.RESPOS.ResPosAPI_TmedDetailItemEx pGiftCardTmedDetail, ref schemas.micros.com.RESPOS.ResPosAPI_GiftCardItem[] ppItems) {
            AddVouchersOnExistingCheckRequest inValue = new AddVouchersOnExistingCheckRequest();
            inValue.Body = new AddVouchersOnExistingCheckRequestBody();
            inValue.Body.pGuestCheck = pGuestCheck;
            inValue.Body.pSvtTmedDetail = pSvtTmedDetail;
            inValue.Body.pGiftCardTmedDetail = pGiftCardTmedDetail;
            inValue.Body.ppItems = ppItems;
            AddVouchersOnExistingCheckResponse retVal = ((ResPosApiWebServiceSoap)(this)).AddVouchersOnExistingCheck(inValue);
            pGuestCheck = retVal.Body.pGuestCheck;
            pSvtTmedDetail = retVal.Body.pSvtTmedDetail;
            pGiftCardTmedDetail = retVal.Body.pGiftCardTmedDetail;
            ppItems = retVal.Body.ppItems;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<AddVouchersOnExistingCheckResponse> ResPosApiWebServiceSoap.AddVouchersOnExistingCheckAsync(AddVouchersOnExistingCheckRequest request) {
            return base.Channel.AddVouchersOnExistingCheckAsync(request);
        }
        
        public System.Threading.Tasks.Task<AddVouchersOnExistingCheckResponse> AddVouchersOnExistingCheckAsync(schemas.micros.com.RESPOS.ResPosAPI_GuestCheck pGuestCheck, schemas.micros.com.RESPOS.ResPosAPI_TmedDetailItemEx pSvtTmedDetail, schemas.micros.com.RESPOS.ResPosAPI_TmedDetailItemEx pGiftCardTmedDetail, schemas.micros.com.RESPOS.ResPosAPI_GiftCardItem[] ppItems) {
            AddVouchersOnExistingCheckRequest inValue = new AddVouchersOnExistingCheckRequest();
            inValue.Body = new AddVouchersOnExistingCheckRequestBody();
            inValue.Body.pGuestCheck = pGuestCheck;
            inValue.Body.pSvtTmedDetail = pSvtTmedDetail;
            inValue.Body.pGiftCardTmedDetail = pGiftCardTmedDetail;
            inValue.Body.ppItems = ppItems;
            return ((ResPosApiWebServiceSoap)(this)).AddVouchersOnExistingCheckAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetActivityStatusResponse ResPosApiWebServiceSoap.SetActivityStatus(SetActivityStatusRequest request) {
            return base.Channel.SetActivityStatus(request);
        }
        
        public void SetActivityStatus(ref schemas.micros.com.RESPOS.ResPosAPI_ActivityStatus pActivity) {
            SetActivityStatusRequest inValue = new SetActivityStatusRequest();
            inValue.Body = new SetActivityStatusRequestBody();
            inValue.Body.pActivity = pActivity;
            SetActivityStatusResponse retVal = ((ResPosApiWebServiceSoap)(this)).SetActivityStatus(inValue);
            pActivity = retVal.Body.pActivity;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SetActivityStatusResponse> ResPosApiWebServiceSoap.SetActivityStatusAsync(SetActivityStatusRequest request) {
            return base.Channel.SetActivityStatusAsync(request);
        }
        
        public System.Threading.Tasks.Task<SetActivityStatusResponse> SetActivityStatusAsync(schemas.micros.com.RESPOS.ResPosAPI_ActivityStatus pActivity) {
            SetActivityStatusRequest inValue = new SetActivityStatusRequest();
            inValue.Body = new SetActivityStatusRequestBody();
            inValue.Body.pActivity = pActivity;
            return ((ResPosApiWebServiceSoap)(this)).SetActivityStatusAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetActivityStatusListResponse ResPosApiWebServiceSoap.SetActivityStatusList(SetActivityStatusListRequest request) {
            return base.Channel.SetActivityStatusList(request);
        }
        
        public void SetActivityStatusList(ref schemas.micros.com.RESPOS.ResPosAPI_ActivityStatus[] ppActivity) {
            SetActivityStatusListRequest inValue = new SetActivityStatusListRequest();
            inValue.Body = new SetActivityStatusListRequestBody();
            inValue.Body.ppActivity = ppActivity;
            SetActivityStatusListResponse retVal = ((ResPosApiWebServiceSoap)(this)).SetActivityStatusList(inValue);
            ppActivity = retVal.Body.ppActivity;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SetActivityStatusListResponse> ResPosApiWebServiceSoap.SetActivityStatusListAsync(SetActivityStatusListRequest request) {
            return base.Channel.SetActivityStatusListAsync(request);
        }
        
        public System.Threading.Tasks.Task<SetActivityStatusListResponse> SetActivityStatusListAsync(schemas.micros.com.RESPOS.ResPosAPI_ActivityStatus[] ppActivity) {
            SetActivityStatusListRequest inValue = new SetActivityStatusListRequest();
            inValue.Body = new SetActivityStatusListRequestBody();
            inValue.Body.ppActivity = ppActivity;
            return ((ResPosApiWebServiceSoap)(this)).SetActivityStatusListAsync(inValue);
        }
        
        public void ClearAllActivityStatus() {
            base.Channel.ClearAllActivityStatus();
        }
        
        public System.Threading.Tasks.Task ClearAllActivityStatusAsync() {
            return base.Channel.ClearAllActivityStatusAsync();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetPaymentBySeatResponse ResPosApiWebServiceSoap.GetPaymentBySeat(GetPaymentBySeatRequest request) {
            return base.Channel.GetPaymentBySeat(request);
        }
        
        public void GetPaymentBySeat(ref schemas.micros.com.RESPOS.ResPosAPI_GuestCheck pGuestCheck, bool bGetVoidedPayments, ref schemas.micros.com.RESPOS.ResPosAPI_SeatPayment[] ppCheckSeatPayment) {
            GetPaymentBySeatRequest inValue = new GetPaymentBySeatRequest();
            inValue.Body = new GetPaymentBySeatRequestBody();
            inValue.Body.pGuestCheck = pGuestCheck;
            inValue.Body.bGetVoidedPayments = bGetVoidedPayments;
            inValue.Body.ppCheckSeatPayment = ppCheckSeatPayment;
            GetPaymentBySeatResponse retVal = ((ResPosApiWebServiceSoap)(this)).GetPaymentBySeat(inValue);
            pGuestCheck = retVal.Body.pGuestCheck;
            ppCheckSeatPayment = retVal.Body.ppCheckSeatPayment;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<GetPaymentBySeatResponse> ResPosApiWebServiceSoap.GetPaymentBySeatAsync(GetPaymentBySeatRequest request) {
            return base.Channel.GetPaymentBySeatAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetPaymentBySeatResponse> GetPaymentBySeatAsync(schemas.micros.com.RESPOS.ResPosAPI_GuestCheck pGuestCheck, bool bGetVoidedPayments, schemas.micros.com.RESPOS.ResPosAPI_SeatPayment[] ppCheckSeatPayment) {
            GetPaymentBySeatRequest inValue = new GetPaymentBySeatRequest();
            inValue.Body = new GetPaymentBySeatRequestBody();
            inValue.Body.pGuestCheck = pGuestCheck;
            inValue.Body.bGetVoidedPayments = bGetVoidedPayments;
            inValue.Body.ppCheckSeatPayment = ppCheckSeatPayment;
            return ((ResPosApiWebServiceSoap)(this)).GetPaymentBySeatAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetDDCallTimeOnExistingCheckResponse ResPosApiWebServiceSoap.SetDDCallTimeOnExistingCheck(SetDDCallTimeOnExistingCheckRequest request) {
            return base.Channel.SetDDCallTimeOnExistingCheck(request);
        }
        
        public void SetDDCallTimeOnExistingCheck(ref schemas.micros.com.RESPOS.ResPosAPI_GuestCheck pGuestCheck, System.DateTime call_begun_tm, System.DateTime call_answer_tm) {
            SetDDCallTimeOnExistingCheckRequest inValue = new SetDDCallTimeOnExistingCheckRequest();
            inValue.Body = new SetDDCallTimeOnExistingCheckRequestBody();
            inValue.Body.pGuestCheck = pGuestCheck;
            inValue.Body.call_begun_tm = call_begun_tm;
            inValue.Body.call_answer_tm = call_answer_tm;
            SetDDCallTimeOnExistingCheckResponse retVal = ((ResPosApiWebServiceSoap)(this)).SetDDCallTimeOnExistingCheck(inValue);
            pGuestCheck = retVal.Body.pGuestCheck;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<SetDDCallTimeOnExistingCheckResponse> ResPosApiWebServiceSoap.SetDDCallTimeOnExistingCheckAsync(SetDDCallTimeOnExistingCheckRequest request) {
            return base.Channel.SetDDCallTimeOnExistingCheckAsync(request);
        }
        
        public System.Threading.Tasks.Task<SetDDCallTimeOnExistingCheckResponse> SetDDCallTimeOnExistingCheckAsync(schemas.micros.com.RESPOS.ResPosAPI_GuestCheck pGuestCheck, System.DateTime call_begun_tm, System.DateTime call_answer_tm) {
            SetDDCallTimeOnExistingCheckRequest inValue = new SetDDCallTimeOnExistingCheckRequest();
            inValue.Body = new SetDDCallTimeOnExistingCheckRequestBody();
            inValue.Body.pGuestCheck = pGuestCheck;
            inValue.Body.call_begun_tm = call_begun_tm;
            inValue.Body.call_answer_tm = call_answer_tm;
            return ((ResPosApiWebServiceSoap)(this)).SetDDCallTimeOnExistingCheckAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LockDispatchExResponse ResPosApiWebServiceSoap.LockDispatchEx(LockDispatchExRequest request) {
            return base.Channel.LockDispatchEx(request);
        }
        
        public void LockDispatchEx(ref schemas.micros.com.RESPOS.ResPosAPI_GuestCheck pGuestCheck, bool bLock, string appID) {
            LockDispatchExRequest inValue = new LockDispatchExRequest();
            inValue.Body = new LockDispatchExRequestBody();
            inValue.Body.pGuestCheck = pGuestCheck;
            inValue.Body.bLock = bLock;
            inValue.Body.appID = appID;
            LockDispatchExResponse retVal = ((ResPosApiWebServiceSoap)(this)).LockDispatchEx(inValue);
            pGuestCheck = retVal.Body.pGuestCheck;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<LockDispatchExResponse> ResPosApiWebServiceSoap.LockDispatchExAsync(LockDispatchExRequest request) {
            return base.Channel.LockDispatchExAsync(request);
        }
        
        public System.Threading.Tasks.Task<LockDispatchExResponse> LockDispatchExAsync(schemas.micros.com.RESPOS.ResPosAPI_GuestCheck pGuestCheck, bool bLock, string appID) {
            LockDispatchExRequest inValue = new LockDispatchExRequest();
            inValue.Body = new LockDispatchExRequestBody();
            inValue.Body.pGuestCheck = pGuestCheck;
            inValue.Body.bLock = bLock;
            inValue.Body.appID = appID;
            return ((ResPosApiWebServiceSoap)(this)).LockDispatchExAsync(inValue);
        }
    }
}
