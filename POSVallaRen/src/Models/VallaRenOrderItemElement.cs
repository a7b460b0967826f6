using System;
using System.Linq;
using POS.VallaRen.Services;

namespace POS.VallaRen.Models
{
    /// <summary>
    /// One !ITEM line of an order message, with every property sent as a string in the form the
    /// message expects.
    /// </summary>
    public class VallaRenOrderItemElement : ISusMessageElement
    {
        public string Qty { get; set; }
        public string Half { get; set; }
        public string Class { get; set; }
        public string Size { get; set; }
        public string Type { get; set; }
        /// <summary>
        /// Null when the item carries no topping; the other nullable properties below are optional
        /// in the same way.
        /// </summary>
        public string? Topping { get; set; }
        public string? Premium { get; set; }
        /// <summary>
        /// “0” if this item was added to the order individually
        /// “X” if the item was added by way of a special deal through Data POS.
        /// “Y” if the item was added by way of a special deal through a
        /// Host Order Processor message.
        /// </summary>
        public string? Rule { get; set; }
        /// <summary>
        /// "requests that the line be flagged as having been
        /// added to the order by an upsell."
        /// </summary>
        public string AddedByUpsell { get; set; }
        public string TaxExempt { get; set; }
        public string MealDealSet { get; set; }
        public string MealDealItmSeq { get; set; }
        public string ItemChgTime { get; set; }
        public string BIdx { get; set; }
        /// <summary>
        /// Price stays a string so the value is sent exactly as it was formatted, with no culture
        /// or rounding change made here.
        /// </summary>
        public string? Price { get; set; }
        public string? NPPrice { get; set; }
        public string? Tax1 { get; set; }
        public string? Tax2 { get; set; }
        public string? Tax3 { get; set; }
        public string? Tax4 { get; set; }
        public string? Tax5 { get; set; }
        public string? Tax6 { get; set; }
        public string? CoupCode { get; set; }
        public string? CoupType { get; set; }
        public string? CoupValue { get; set; }
        public string? CoupInstance { get; set; }
        public string? CoupLine { get; set; }
        public string? CoupRule { get; set; }
        public string? CoupItem { get; set; }
        public string? CoupSercode { get; set; }
        /// <summary>
        /// The _A and _B suffixes are part of the field names sent on the wire, so renaming these
        /// properties alone leaves the line unchanged.
        /// </summary>
        public string? CoupUpChg_A { get; set; }
        public string? CoupUpChg_B { get; set; }
        public string? OrdLvlPromo { get; set; }
        public string? SPromoCode { get; set; }
        public string? SPromoType { get; set; }
        public string? SPromoValue { get; set; }
        public string? SPromoInstance { get; set; }
        public string? SPromoLine { get; set; }
        public string? SPromoRule { get; set; }
        public string? SPromoItem { get; set; }
        public string? SPromoSercode { get; set; }
        public string? SPromoUpChg_A { get; set; }
        public string? SPromoUpChg_B { get; set; }
        public string? OrdLvlSPromo { get; set; }
        public string? ItemInst { get; set; }
        /// <summary>
        /// "Send a 0 or a 1 to inform the SUS whether this item is
        /// allowed to take part in any promotion deals. This is
        /// especially important if there is an item-level promo (via a
        /// direct entry of a promo code from the POS) and you want this
        /// particular item to be ignored for that promo. (PQS# 6035)
        /// <br/>
        /// The following rules are to be obeyed by the POS system
        /// integrator:
        /// <br/>
        /// If a promo is entered at an item level (a direct promo code
        /// entry from the POS, ex: +dmcmbo), do not also send that
        /// same promo code as a coupon (using +.cp or a third-party
        /// coupon manager). If you do, you will get duplicate/duplicate
        /// FreeItems entries for that promo if it’s a “free entrée with
        /// a qualifying purchase of X” promotion.
        /// <br/>
        /// A promo that is sent at the item level must have no coupon
        /// card (loyalty card) attached to it."
        /// </summary>
        public string AllowPromo { get; set; }
        /// <summary>
        /// The AddField order fixes the field order on the wire, so adding, removing or reordering
        /// a call shifts every later field for the reader of the line.
        /// </summary>
        public string Format()
        {
            // Nullable fields are passed as they stand, so the builder decides how a null field is
            // written; only the order of the calls is fixed here.
            var element = new SusMessageElementBuilder()
                .AddField("Qty", Qty)
                .AddField("Half", Half)
                .AddField("Class", Class)
                .AddField("Size", Size)
                .AddField("Type", Type)
                .AddField("Topping", Topping)
                .AddField("Premium", Premium)
                .AddField("Rule", Rule)
                .AddField("AddedByUpsell", AddedByUpsell)
                .AddField("TaxExempt", TaxExempt)
                .AddField("MealDealSet", MealDealSet)
                .AddField("MealDealItmSeq", MealDealItmSeq)
                .AddField("ItemChgTime", ItemChgTime)
                .AddField("BIdx", BIdx)
                .AddField("Price", Price)
                .AddField("NPPrice", NPPrice)
                .AddField("Tax1", Tax1)
                .AddField("Tax2", Tax2)
                .AddField("Tax3", Tax3)
                .AddField("Tax4", Tax4)
                .AddField("Tax5", Tax5)
                .AddField("Tax6", Tax6)
                .AddField("CoupCode", CoupCode)
                .AddField("CoupType", CoupType)
                .AddField("CoupValue", CoupValue)
                .AddField("CoupInstance", CoupInstance)
                .AddField("CoupLine", CoupLine)
                .AddField("CoupRule", CoupRule)
                .AddField("CoupItem", CoupItem)
                .AddField("CoupSercode", CoupSercode)
                .AddField("CoupUpChg_A", CoupUpChg_A)
                .AddField("CoupUpChg_B", CoupUpChg_B)
                .AddField("OrdLvlPromo", OrdLvlPromo)
                .AddField("SPromoCode", SPromoCode)
                .AddField("SPromoType", SPromoType)
                .AddField("SPromoValue", SPromoValue)
                .AddField("SPromoInstance", SPromoInstance)
                .AddField("SPromoLine", SPromoLine)
                .AddField("SPromoRule", SPromoRule)
                .AddField("SPromoItem", SPromoItem)
                .AddField("SPromoSercode", SPromoSercode)
                .AddField("SPromoUpChg_A", SPromoUpChg_A)
                .AddField("SPromoUpChg_B", SPromoUpChg_B)
                .AddField("OrdLvlSPromo", OrdLvlSPromo)
                .AddField("ItemInst", ItemInst)
                .AddField("AllowPromo", AllowPromo);

            // The "!ITEM|" prefix tags the line type, so it must stay ahead of the built fields.
            return $"!ITEM|{element.Build()}";
        }
    }
}
