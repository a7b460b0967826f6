namespace Micross3700ConnectedService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.micros.com/RESPOS")]
    public class GetOpenChecksWithSeatsResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public ResPosAPI_CheckSummaryWithSeats[] ppCheckSummaryArrayWithSeats;
        
        public GetOpenChecksWithSeatsResponseBody() {
        }
        
        public GetOpenChecksWithSeatsResponseBody(ResPosAPI_CheckSummaryWithSeats[] ppCheckSummaryArrayWithSeats) {
            this.ppCheckSummaryArrayWithSeats = ppCheckSummaryArrayWithSeats;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetCheckSummaryWithSeatsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetCheckSummaryWithSeats", Namespace="http://schemas.micros.com/RESPOS", Order=0)]
        public Micross3700ConnectedService.GetCheckSummaryWithSeatsRequestBody Body;
        
        public GetCheckSummaryWithSeatsRequest() {
        }
        
        public GetCheckSummaryWithSeatsRequest(Micross3700ConnectedService.GetCheckSummaryWithSeatsRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.micros.com/RESPOS")]
    public class GetCheckSummaryWithSeatsRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int checkSeq;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string employeeIdNum;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int employeeObjectNum;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public ResPosAPI_CheckSummaryWithSeats pCheckSummary;
        
        public GetCheckSummaryWithSeatsRequestBody() {
        }
        
        public GetCheckSummaryWithSeatsRequestBody(int checkSeq, string employeeIdNum, int employeeObjectNum, ResPosAPI_CheckSummaryWithSeats pCheckSummary) {
            this.checkSeq = checkSeq;
            this.employeeIdNum = employeeIdNum;
            this.employeeObjectNum = employeeObjectNum;
            this.pCheckSummary = pCheckSummary;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetCheckSummaryWithSeatsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetCheckSummaryWithSeatsResponse", Namespace="http://schemas.micros.com/RESPOS", Order=0)]
        public Micross3700ConnectedService.GetCheckSummaryWithSeatsResponseBody Body;
        
        public GetCheckSummaryWithSeatsResponse() {
        }
        
        public GetCheckSummaryWithSeatsResponse(Micross3700ConnectedService.GetCheckSummaryWithSeatsResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.micros.com/RESPOS")]
    public class GetCheckSummaryWithSeatsResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int employeeObjectNum;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public ResPosAPI_CheckSummaryWithSeats pCheckSummary;
        
        public GetCheckSummaryWithSeatsResponseBody() {
        }
        
        public GetCheckSummaryWithSeatsResponseBody(int employeeObjectNum, ResPosAPI_CheckSummaryWithSeats pCheckSummary) {
            this.employeeObjectNum = employeeObjectNum;
            this.pCheckSummary = pCheckSummary;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class LockDispatchRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="LockDispatch", Namespace="http://schemas.micros.com/RESPOS", Order=0)]
        public Micross3700ConnectedService.LockDispatchRequestBody Body;
        
        public LockDispatchRequest() {
        }
        
        public LockDispatchRequest(Micross3700ConnectedService.LockDispatchRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.micros.com/RESPOS")]
    public class LockDispatchRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public ResPosAPI_GuestCheck pGuestCheck;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public bool bLock;
        
        public LockDispatchRequestBody() {
        }
        
        public LockDispatchRequestBody(ResPosAPI_GuestCheck pGuestCheck, bool bLock) {
            this.pGuestCheck = pGuestCheck;
            this.bLock = bLock;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class LockDispatchResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="LockDispatchResponse", Namespace="http://schemas.micros.com/RESPOS", Order=0)]
        public Micross3700ConnectedService.LockDispatchResponseBody Body;
        
        public LockDispatchResponse() {
        }
        
        public LockDispatchResponse(Micross3700ConnectedService.LockDispatchResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.micros.com/RESPOS")]
    public class LockDispatchResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public ResPosAPI_GuestCheck pGuestCheck;
        
        public LockDispatchResponseBody() {
        }
        
        public LockDispatchResponseBody(ResPosAPI_GuestCheck pGuestCheck) {
            this.pGuestCheck = pGuestCheck;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class AddPaymentBySeatRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="AddPaymentBySeat", Namespace="http://schemas.micros.com/RESPOS", Order=0)]
        public Micross3700ConnectedService.AddPaymentBySeatRequestBody Body;
        
        public AddPaymentBySeatRequest() {
        }
        
        public AddPaymentBySeatRequest(Micross3700ConnectedService.AddPaymentBySeatRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.micros.com/RESPOS")]
    public class AddPaymentBySeatRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public ResPosAPI_GuestCheck pGuestCheck;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public ResPosAPI_SeatPayment[] ppCheckSeatPayment;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public ArrayOfString ppCheckPrintLines;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public ResPosAPI_SeatSummary[] ppSeatResponse;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public ResPosAPI_SeatTmedVoucher[] ppSeatVoucherOutput;
        
        public AddPaymentBySeatRequestBody() {
        }
        
        public AddPaymentBySeatRequestBody(ResPosAPI_GuestCheck pGuestCheck, ResPosAPI_SeatPayment[] ppCheckSeatPayment, ArrayOfString ppCheckPrintLines, ResPosAPI_SeatSummary[] ppSeatResponse, ResPosAPI_SeatTmedVoucher[] ppSeatVoucherOutput) {
            this.pGuestCheck = pGuestCheck;
            this.ppCheckSeatPayment = ppCheckSeatPayment;
            this.ppCheckPrintLines = ppCheckPrintLines;
            this.ppSeatResponse = ppSeatResponse;
            this.ppSeatVoucherOutput = ppSeatVoucherOutput;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class AddPaymentBySeatResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="AddPaymentBySeatResponse", Namespace="http://schemas.micros.com/RESPOS", Order=0)]
        public Micross3700ConnectedService.AddPaymentBySeatResponseBody Body;
        
        public AddPaymentBySeatResponse() {
        }
        
        public AddPaymentBySeatResponse(Micross3700ConnectedService.AddPaymentBySeatResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.micros.com/RESPOS")]
    public class AddPaymentBySeatResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public ResPosAPI_GuestCheck pGuestCheck;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public ResPosAPI_SeatPayment[] ppCheckSeatPayment;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public ArrayOfString ppCheckPrintLines;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public ResPosAPI_SeatSummary[] ppSeatResponse;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public ResPosAPI_SeatTmedVoucher[] ppSeatVoucherOutput;
        
        public AddPaymentBySeatResponseBody() {
        }
        
        public AddPaymentBySeatResponseBody(ResPosAPI_GuestCheck pGuestCheck, ResPosAPI_SeatPayment[] ppCheckSeatPayment, ArrayOfString ppCheckPrintLines, ResPosAPI_SeatSummary[] ppSeatResponse, ResPosAPI_SeatTmedVoucher[] ppSeatVoucherOutput) {
            this.pGuestCheck = pGuestCheck;
            this.ppCheckSeatPayment = ppCheckSeatPayment;
            this.ppCheckPrintLines = ppCheckPrintLines;
            this.ppSeatResponse = ppSeatResponse;
            this.ppSeatVoucherOutput = ppSeatVoucherOutput;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetGiftCardItemsOnCheckRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetGiftCardItemsOnCheck", Namespace="http://schemas.micros.com/RESPOS", Order=0)]
        public Micross3700ConnectedService.GetGiftCardItemsOnCheckRequestBody Body;
        
        public GetGiftCardItemsOnCheckRequest() {
        }
        
        public GetGiftCardItemsOnCheckRequest(Micross3700ConnectedService.GetGiftCardItemsOnCheckRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.micros.com/RESPOS")]
    public class GetGiftCardItemsOnCheckRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int checkSeq;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public int employeeObjectNum;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public ResPosApi_GiftCardItemDef[] pRequestedGiftCardItems;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public ResPosAPI_GiftCardItem[] ppItems;
        
        public GetGiftCardItemsOnCheckRequestBody() {
        }
        
        public GetGiftCardItemsOnCheckRequestBody(int checkSeq, int employeeObjectNum, ResPosApi_GiftCardItemDef[] pRequestedGiftCardItems, ResPosAPI_GiftCardItem[] ppItems) {
            this.checkSeq = checkSeq;
            this.employeeObjectNum = employeeObjectNum;
            this.pRequestedGiftCardItems = pRequestedGiftCardItems;
            this.ppItems = ppItems;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetGiftCardItemsOnCheckResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetGiftCardItemsOnCheckResponse", Namespace="http://schemas.micros.com/RESPOS", Order=0)]
        public Micross3700ConnectedService.GetGiftCardItemsOnCheckResponseBody Body;
        
        public GetGiftCardItemsOnCheckResponse() {
        }
        
        public GetGiftCardItemsOnCheckResponse(Micross3700ConnectedService.GetGiftCardItemsOnCheckResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.micros.com/RESPOS")]
    public class GetGiftCardItemsOnCheckResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public ResPosAPI_GiftCardItem[] ppItems;
        
        public GetGiftCardItemsOnCheckResponseBody() {
        }
        
        public GetGiftCardItemsOnCheckResponseBody(ResPosAPI_GiftCardItem[] ppItems) {
            this.ppItems = ppItems;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class AddVouchersOnExistingCheckRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="AddVouchersOnExistingCheck", Namespace="http://schemas.micros.com/RESPOS", Order=0)]
        public Micross3700ConnectedService.AddVouchersOnExistingCheckRequestBody Body;
        
        public AddVouchersOnExistingCheckRequest() {
        }
        
        public AddVouchersOnExistingCheckRequest(Micross3700ConnectedService.AddVouchersOnExistingCheckRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.micros.com/RESPOS")]
    public class AddVouchersOnExistingCheckRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public ResPosAPI_GuestCheck pGuestCheck;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public ResPosAPI_TmedDetailItemEx pSvtTmedDetail;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public ResPosAPI_TmedDetailItemEx pGiftCardTmedDetail;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public ResPosAPI_GiftCardItem[] ppItems;
        
        public AddVouchersOnExistingCheckRequestBody() {
        }
        
        public AddVouchersOnExistingCheckRequestBody(ResPosAPI_GuestCheck pGuestCheck, ResPosAPI_TmedDetailItemEx pSvtTmedDetail, ResPosAPI_TmedDetailItemEx pGiftCardTmedDetail, ResPosAPI_GiftCardItem[] ppItems) {
            this.pGuestCheck = pGuestCheck;
            this.pSvtTmedDetail = pSvtTmedDetail;
            this.pGiftCardTmedDetail = pGiftCardTmedDetail;
            this.ppItems = ppItems;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class AddVouchersOnExistingCheckResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="AddVouchersOnExistingCheckResponse", Namespace="http://schemas.micros.com/RESPOS", Order=0)]
        public Micross3700ConnectedService.AddVouchersOnExistingCheckResponseBody Body;
        
        public AddVouchersOnExistingCheckResponse() {
        }
        
        public AddVouchersOnExistingCheckResponse(Micross3700ConnectedService.AddVouchersOnExistingCheckResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.micros.com/RESPOS")]
    public class AddVouchersOnExistingCheckResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public ResPosAPI_GuestCheck pGuestCheck;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public ResPosAPI_TmedDetailItemEx pSvtTmedDetail;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public ResPosAPI_TmedDetailItemEx pGiftCardTmedDetail;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public ResPosAPI_GiftCardItem[] ppItems;
        
        public AddVouchersOnExistingCheckResponseBody() {
        }
        
        public AddVouchersOnExistingCheckResponseBody(ResPosAPI_GuestCheck pGuestCheck, ResPosAPI_TmedDetailItemEx pSvtTmedDetail, ResPosAPI_TmedDetailItemEx pGiftCardTmedDetail, ResPosAPI_GiftCardItem[] ppItems) {
            this.pGuestCheck = pGuestCheck;
            this.pSvtTmedDetail = pSvtTmedDetail;
            this.pGiftCardTmedDetail = pGiftCardTmedDetail;
            this.ppItems = ppItems;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class SetActivityStatusRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SetActivityStatus", Namespace="http://schemas.micros.com/RESPOS", Order=0)]
        public Micross3700ConnectedService.SetActivityStatusRequestBody Body;
        
        public SetActivityStatusRequest() {
        }
        
        public SetActivityStatusRequest(Micross3700ConnectedService.SetActivityStatusRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.micros.com/RESPOS")]
    public class SetActivityStatusRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public ResPosAPI_ActivityStatus pActivity;
        
        public SetActivityStatusRequestBody() {
        }
        
        public SetActivityStatusRequestBody(ResPosAPI_ActivityStatus pActivity) {
            this.pActivity = pActivity;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class SetActivityStatusResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SetActivityStatusResponse", Namespace="http://schemas.micros.com/RESPOS", Order=0)]
        public Micross3700ConnectedService.SetActivityStatusResponseBody Body;
        
        public SetActivityStatusResponse() {
        }
        
        public SetActivityStatusResponse(Micross3700ConnectedService.SetActivityStatusResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.micros.com/RESPOS")]
    public class SetActivityStatusResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public ResPosAPI_ActivityStatus pActivity;
        
        public SetActivityStatusResponseBody() {
        }
        
        public SetActivityStatusResponseBody(ResPosAPI_ActivityStatus pActivity) {
            this.pActivity = pActivity;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class SetActivityStatusListRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SetActivityStatusList", Namespace="http://schemas.micros.com/RESPOS", Order=0)]
        public Micross3700ConnectedService.SetActivityStatusListRequestBody Body;
        
        public SetActivityStatusListRequest() {
        }
        
        public SetActivityStatusListRequest(Micross3700ConnectedService.SetActivityStatusListRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.micros.com/RESPOS")]
    public class SetActivityStatusListRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public ResPosAPI_ActivityStatus[] ppActivity;
        
        public SetActivityStatusListRequestBody() {
        }
        
        public SetActivityStatusListRequestBody(ResPosAPI_ActivityStatus[] ppActivity) {
            this.ppActivity = ppActivity;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class SetActivityStatusListResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SetActivityStatusListResponse", Namespace="http://schemas.micros.com/RESPOS", Order=0)]
        public Micross3700ConnectedService.SetActivityStatusListResponseBody Body;
        
        public SetActivityStatusListResponse() {
        }
        
        public SetActivityStatusListResponse(Micross3700ConnectedService.SetActivityStatusListResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.micros.com/RESPOS")]
    public class SetActivityStatusListResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public ResPosAPI_ActivityStatus[] ppActivity;
        
        public SetActivityStatusListResponseBody() {
        }
        
        public SetActivityStatusListResponseBody(ResPosAPI_ActivityStatus[] ppActivity) {
            this.ppActivity = ppActivity;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetPaymentBySeatRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetPaymentBySeat", Namespace="http://schemas.micros.com/RESPOS", Order=0)]
        public Micross3700ConnectedService.GetPaymentBySeatRequestBody Body;
        
        public GetPaymentBySeatRequest() {
        }
        
        public GetPaymentBySeatRequest(Micross3700ConnectedService.GetPaymentBySeatRequestBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.micros.com/RESPOS")]
    public class GetPaymentBySeatRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public ResPosAPI_GuestCheck pGuestCheck;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public bool bGetVoidedPayments;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public ResPosAPI_SeatPayment[] ppCheckSeatPayment;
        
        public GetPaymentBySeatRequestBody() {
        }
        
        public GetPaymentBySeatRequestBody(ResPosAPI_GuestCheck pGuestCheck, bool bGetVoidedPayments, ResPosAPI_SeatPayment[] ppCheckSeatPayment) {
            this.pGuestCheck = pGuestCheck;
            this.bGetVoidedPayments = bGetVoidedPayments;
            this.ppCheckSeatPayment = ppCheckSeatPayment;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetPaymentBySeatResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetPaymentBySeatResponse", Namespace="http://schemas.micros.com/RESPOS", Order=0)]
        public Micross3700ConnectedService.GetPaymentBySeatResponseBody Body;
        
        public GetPaymentBySeatResponse() {
        }
        
        public GetPaymentBySeatResponse(Micross3700ConnectedService.GetPaymentBySeatResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.micros.com/RESPOS")]
    public class GetPaymentBySeatResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public ResPosAPI_GuestCheck pGuestCheck;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public ResPosAPI_SeatPayment[] ppCheckSeatPayment;
        
        public GetPaymentBySeatResponseBody() {
        }
        
        public GetPaymentBySeatResponseBody(ResPosAPI_GuestCheck pGuestCheck, ResPosAPI_SeatPayment[] ppCheckSeatPayment) {
            this.pGuestCheck = pGuestCheck;
            this.ppCheckSeatPayment = ppCheckSeatPayment;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.3")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class SetDDCallTimeOnExistingCheckRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SetDDCallTimeOnExistingCheck", Namespace="http://schemas.micros.com/RESPOS", Order=0)]
        public Micross3700ConnectedService.SetDDCallTimeOnExistingCheckRequestBody Body;
        
        public SetDDCallTimeOnExistingCheckRequest() {
        }
        
        public SetDDCallTimeOnExistingCheckRequest(Micross3700ConnectedService.SetDDCallTimeOnExistingCheckRequestBody Body) {
            this.Body = Body;
        }
    }
}
