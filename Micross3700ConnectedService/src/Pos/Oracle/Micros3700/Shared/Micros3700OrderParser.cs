/*
 * Defines the JSON shapes for orders sent to the Micros 3700 service and for the reply built once
 * a guest check is posted. Newtonsoft.Json maps each property through its JsonProperty name.
 * Reading matches those names without regard to case by default, while writing uses them exactly
 * as given. An order holds plain menu items with modifiers and combo items made of main and side
 * items, each with an optional discount. ReturnSuccessResponse copies guest check identifiers and
 * totals and derives a discounted subtotal.
 */
using Newtonsoft.Json;

namespace Pos.Oracle.Micros3700.Shared
{
    /// <summary>
    /// When a key is missing from the JSON, the string defaults and list initialisers leave "" or
    /// an empty list rather than null; the order-level Discount is the exception and stays null.
    /// </summary>
    public class OrderDefinition
    {
        [JsonProperty("Ordertype")]
        public short Ordertype { get; set; }

        [JsonProperty("checkguestcount")]
        public int CheckGuestCount { get; set; }

        [JsonProperty("checktablenumber")]
        public int CheckTableNumber { get; set; }

        [JsonProperty("paymentamount")]
        public decimal PaymentAmount { get; set; }

        [JsonProperty("tendernumber")]
        public int TendeNumber { get; set; }

        [JsonProperty("isautofirecheck")]
        public bool IsAutoFireCheck { get; set; }

        [JsonProperty("tenderrefrence")]
        public string TenderRefrence { get; set; } = string.Empty;

        [JsonProperty("Discount")]
        public Discount? Discount { get; set; }

        [JsonProperty("menuitemlist")]
        public List<MenuItem> MenuItemList { get; set; } = new List<MenuItem>();

        [JsonProperty("comboitemlist")]
        public List<ComboMenuItem> ComboItemList { get; set; } = new List<ComboMenuItem>();

        [JsonProperty("ExtraComment")]
        public string ExtraComment { get; set; } = string.Empty;

        [JsonProperty("OrderInvoiceNo")]
        public string OrderInvoiceNo { get; set; } = string.Empty;

        /// <summary>
        /// Tip values stay raw strings, unlike PaymentAmount; nothing here parses them.
        /// </summary>
        [JsonProperty("tipamount")]
        public string Tipamount { get; set; } = string.Empty;

        [JsonProperty("customerName")]
        public string CustomerName { get; set; } = string.Empty;

        [JsonProperty("tipTenderID")]
        public string TipTenderID { get; set; } = string.Empty;

        [JsonProperty("tipAmountOrPercent")]
        public string TipAmountOrPercent { get; set; } = string.Empty;

        [JsonProperty("tipComment")]
        public string TipComment { get; set; } = string.Empty;

        [JsonProperty("tableTend")]
        public int TableTend { get; set; } 
    }
    /// <summary>
    /// One ordered line; Discount starts as an object with all fields null, so a line without a
    /// "Discount" key still has a non-null discount to read.
    /// </summary>
    public class MenuItem
    {
        [JsonProperty("MiObjectNum")]
        public string MiObjectNum { get; set; } = string.Empty;

        [JsonProperty("qty")]
        public int Quantity { get; set; }

        [JsonProperty("ExtraComment")]
        public string ExtraComment { get; set; } = string.Empty;

        [JsonProperty("Discount")]
        public Discount Discount { get; set; } = new Discount();

        [JsonProperty("SpecialRequest")]
        public string SpecialRequest { get; set; } = string.Empty;

        [JsonProperty("modifierslist")]
        public List<MenuItemModifiers> ModifiersList { get; set; } = new List<MenuItemModifiers>();


    }

    /// <summary>
    /// Main or side part of a combo; it has no qty of its own, which appears only on the enclosing
    /// ComboMenuItem.
    /// </summary>
    public class ComMenuItem
    {

        [JsonProperty("MiObjectNum")]
        public string MiObjectNum { get; set; } = string.Empty;

        [JsonProperty("ExtraComment")]
        public string ExtraComment { get; set; } = string.Empty;

        [JsonProperty("Discount")]
        public Discount Discount { get; set; } = new Discount();

        [JsonProperty("SpecialRequest")]
        public string SpecialRequest { get; set; } = string.Empty;

        [JsonProperty("modifierslist")]
        public List<MenuItemModifiers> ModifiersList { get; set; } = new List<MenuItemModifiers>();
    }

    /// <summary>
    /// A modifier chosen by object number, with its own quantity.
    /// </summary>
    public class MenuItemModifiers
    {
        [JsonProperty("MiObjectNum")]
        public string MiObjectNum { get; set; } = string.Empty;

        [JsonProperty("qty")]
        public int Quantity { get; set; }
    }

    /// <summary>
    /// A combo carries its own object number and quantity and keeps its main and side parts in
    /// separate ComMenuItem lists.
    /// </summary>
    public class ComboMenuItem
    {

        [JsonProperty("MiObjectNum")]
        public string MiObjectNum { get; set; } = string.Empty;

        [JsonProperty("qty")]
        public int Quantity { get; set; }

        [JsonProperty("ExtraComment")]
        public string ExtraComment { get; set; } = string.Empty;

        [JsonProperty("Discount")]
        public Discount Discount { get; set; } = new Discount();

        [JsonProperty("mainMenuItem")]
        public List<ComMenuItem> MainMenuItem { get; set; } = new List<ComMenuItem>();

        [JsonProperty("sideMenuitemlist")]
        public List<ComMenuItem> SideMenuItemList { get; set; } = new List<ComMenuItem>();

        [JsonProperty("SpecialRequest")]
        public string SpecialRequest { get; set; } = string.Empty;

       
    }

    public class ReturnSuccessResponse
    {
        [JsonProperty("GuestCheckNumber")]
        public int GuestCheckNumber { get; set; }

        [JsonProperty("GuestCheckSequenceNo")]
        public int GuestCheckSequenceNo { get; set; }

        [JsonProperty("GuestCheckID")]
        public string GuestCheckID { get; set; } = string.Empty;

        [JsonProperty("TotalsTotalDue")]
        public string TotalsTotalDue { get; set; } = string.Empty;

        [JsonProperty("TotalsSubTotal")]
        public string TotalsSubTotal { get; set; } = string.Empty;

        [JsonProperty("TotalsAutoSvcChgTotals")]
        public string TotalsAutoSvcChgTotals { get; set; } = string.Empty;

        [JsonProperty("TotalsOtherTotals")]
        public string TotalsOtherTotals { get; set; } = string.Empty;

        [JsonProperty("TotalsTaxTotals")]
        public string TotalsTaxTotals { get; set; } = string.Empty;

        [JsonProperty("DiscAmountOrPercent")]
        public string DiscAmountOrPercent { get; set; } = string.Empty;

        [JsonProperty("TotalsSubTotalWithDiscount")]
        public string TotalsSubTotalWithDiscount { get; set; } = string.Empty;

        /// <summary>
        /// Convert.ToDecimal parses with the current culture and throws FormatException on
        /// non-numeric text; a null TotalsSubTotal converts to 0.
        /// </summary>
        public ReturnSuccessResponse(Micross3700ConnectedService.ResPosAPI_GuestCheck guestCheck, Micross3700ConnectedService.ResPosAPI_TotalsResponse pTotalsResponse, Micross3700ConnectedService.ResPosAPI_Discount? pSubtotalDiscount)
        {
            GuestCheckID = guestCheck.CheckID;
            GuestCheckNumber = guestCheck.CheckNum;
            GuestCheckSequenceNo = guestCheck.CheckSeq;
            TotalsTotalDue = pTotalsResponse.TotalsTotalDue;
            TotalsAutoSvcChgTotals = pTotalsResponse.TotalsAutoSvcChgTotals;
            TotalsOtherTotals = pTotalsResponse.TotalsOtherTotals;
            TotalsTaxTotals = pTotalsResponse.TotalsTaxTotals;
            TotalsSubTotal = pTotalsResponse.TotalsSubTotal;
            // Reports "0" when no subtotal discount is given.
            DiscAmountOrPercent = pSubtotalDiscount?.DiscAmountOrPercent ?? "0";
            // The discount value is added, so a reduction arrives negative. For example, a
            // subtotal of "20.00" with a discount of "-2.00" gives "18.00". A null discount or a
            // blank value adds 0, leaving the subtotal as a decimal string.
            TotalsSubTotalWithDiscount = (Convert.ToDecimal(pTotalsResponse.TotalsSubTotal) + (pSubtotalDiscount != null && !string.IsNullOrWhiteSpace(pSubtotalDiscount.DiscAmountOrPercent) ? Convert.ToDecimal(pSubtotalDiscount.DiscAmountOrPercent) : 0)).ToString();
        }
    }

    /// <summary>
    /// All fields are nullable, so a default instance carries no id, amount or open flag.
    /// </summary>
    public class Discount
    {
        [JsonProperty("DiscountId")]
        public long? DiscountId { get; set; }

        [JsonProperty("DiscountAmountOrPercent")]
        public decimal? DiscountAmountOrPercent { get; set; }

        [JsonProperty("IsOpenDiscount")]
        public bool? IsOpenDiscount { get; set; }
    }
}
