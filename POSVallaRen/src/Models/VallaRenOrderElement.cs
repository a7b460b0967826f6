/*
 * Holds the order-level values of an order and renders them as the ORDER element of an UpdateOrder
 * message. Format feeds all properties to SusMessageElementBuilder in declaration order, each
 * under its property name via nameof, and prefixes the result with !ORDER|. VallaRenUpdateOrder
 * puts this text directly after the header and before the digital signature.
 */
using POS.VallaRen.Services;

namespace POS.VallaRen.Models;

/// <summary>
/// Every property is a nullable string, so amounts, counts, dates and flags must already be in
/// their final text form; nothing here converts or checks them.
/// </summary>
public class VallaRenOrderElement : ISusMessageElement
{
    public string? PatronGUID { get; set; }
    public string? Key { get; set; }
    public string? TicketGUID { get; set; }
    public string? Occasion { get; set; }
    public string? Confirm { get; set; }
    public string? Dwelling { get; set; }
    public string? TaxExempt { get; set; }
    public string? TaxPrintFlags { get; set; }
    public string? Instructions { get; set; }
    public string? LateCode { get; set; }
    public string? MapCoords { get; set; }
    public string? TimedOrderInd { get; set; }
    /// <summary>
    /// OrderDate, OrderTime, DueDate and DueTime are separate text fields, so each date and its
    /// time are set and emitted independently.
    /// </summary>
    public string? OrderDate { get; set; }
    public string? OrderTime { get; set; }
    public string? DueDate { get; set; }
    public string? DueTime { get; set; }
    public string? PrevOrderDate { get; set; }
    /// <summary>
    /// Held as text and not computed from any item list here, so it must be set to agree with the
    /// items sent alongside it in the same message.
    /// </summary>
    public string? NumItems { get; set; }
    public string? Loyalty { get; set; }
    public string? OrdSecs { get; set; }
    /// <summary>
    /// Six separate tax slots, emitted in number order from Tax1 to Tax6.
    /// </summary>
    public string? Tax1 { get; set; }
    public string? Tax2 { get; set; }
    public string? Tax3 { get; set; }
    public string? Tax4 { get; set; }
    public string? Tax5 { get; set; }
    public string? Tax6 { get; set; }
    public string? Gtotal { get; set; }
    public string? Credit { get; set; }
    public string? NoGuests { get; set; }
    public string? TableID { get; set; }
    public string? CSR { get; set; }
    public string? Account { get; set; }
    public string? SvcChg { get; set; }
    /// <summary>
    /// The Promo fields form a set of eight, from PromoCode to PromoSercode. The SPromo fields
    /// below repeat the same eight names with an S prefix and are emitted right after them in the
    /// same order.
    /// </summary>
    public string? PromoCode { get; set; }
    public string? PromoType { get; set; }
    public string? PromoValue { get; set; }
    public string? PromoInstance { get; set; }
    public string? PromoLine { get; set; }
    public string? PromoRule { get; set; }
    public string? PromoItem { get; set; }
    public string? PromoSercode { get; set; }
    public string? SPromoCode { get; set; }
    public string? SPromoType { get; set; }
    public string? SPromoValue { get; set; }
    public string? SPromoInstance { get; set; }
    public string? SPromoLine { get; set; }
    public string? SPromoRule { get; set; }
    public string? SPromoItem { get; set; }
    public string? SPromoSercode { get; set; }
    public string? ItemCoupTotal { get; set; }
    public string? ItemSPTotal { get; set; }
    public string? SPDcode { get; set; }
    public string? SPDiscount { get; set; }
    public string? HasCardPmts { get; set; }
    public string? UpsellPrompts { get; set; }
    public string? LoyaltyTele { get; set; }
    public string? LoyaltyEmail { get; set; }
    public string? LoyaltyVendorID { get; set; }
    public string? ExtendedOcsn { get; set; }
    public string? CurbsideTele { get; set; }

    /// <summary>
    /// The AddField order fixes the field order in the output, so inserting, removing or reordering
    /// a call shifts every later field. nameof ties each field name to its property name, so
    /// renaming a property changes the message.
    /// </summary>
    public string Format()
    {
        var orderElement = new SusMessageElementBuilder()
            .AddField(nameof(PatronGUID), PatronGUID)
            .AddField(nameof(Key), Key)
            .AddField(nameof(TicketGUID), TicketGUID)
            .AddField(nameof(Occasion), Occasion)
            .AddField(nameof(Confirm), Confirm)
            .AddField(nameof(Dwelling), Dwelling)
            .AddField(nameof(TaxExempt), TaxExempt)
            .AddField(nameof(TaxPrintFlags), TaxPrintFlags)
            .AddField(nameof(Instructions), Instructions)
            .AddField(nameof(LateCode), LateCode)
            .AddField(nameof(MapCoords), MapCoords)
            .AddField(nameof(TimedOrderInd), TimedOrderInd)
            .AddField(nameof(OrderDate), OrderDate)
            .AddField(nameof(OrderTime), OrderTime)
            .AddField(nameof(DueDate), DueDate)
            .AddField(nameof(DueTime), DueTime)
            .AddField(nameof(PrevOrderDate), PrevOrderDate)
            .AddField(nameof(NumItems), NumItems)
            .AddField(nameof(Loyalty), Loyalty)
            .AddField(nameof(OrdSecs), OrdSecs)
            .AddField(nameof(Tax1), Tax1)
            .AddField(nameof(Tax2), Tax2)
            .AddField(nameof(Tax3), Tax3)
            .AddField(nameof(Tax4), Tax4)
            .AddField(nameof(Tax5), Tax5)
            .AddField(nameof(Tax6), Tax6)
            .AddField(nameof(Gtotal), Gtotal)
            .AddField(nameof(Credit), Credit)
            .AddField(nameof(NoGuests), NoGuests)
            .AddField(nameof(TableID), TableID)
            .AddField(nameof(CSR), CSR)
            .AddField(nameof(Account), Account)
            .AddField(nameof(SvcChg), SvcChg)
            .AddField(nameof(PromoCode), PromoCode)
            .AddField(nameof(PromoType), PromoType)
            .AddField(nameof(PromoValue), PromoValue)
            .AddField(nameof(PromoInstance), PromoInstance)
            .AddField(nameof(PromoLine), PromoLine)
            .AddField(nameof(PromoRule), PromoRule)
            .AddField(nameof(PromoItem), PromoItem)
            .AddField(nameof(PromoSercode), PromoSercode)
            .AddField(nameof(SPromoCode), SPromoCode)
            .AddField(nameof(SPromoType), SPromoType)
            .AddField(nameof(SPromoValue), SPromoValue)
            .AddField(nameof(SPromoInstance), SPromoInstance)
            .AddField(nameof(SPromoLine), SPromoLine)
            .AddField(nameof(SPromoRule), SPromoRule)
            .AddField(nameof(SPromoItem), SPromoItem)
            .AddField(nameof(SPromoSercode), SPromoSercode)
            .AddField(nameof(ItemCoupTotal), ItemCoupTotal)
            .AddField(nameof(ItemSPTotal), ItemSPTotal)
            .AddField(nameof(SPDcode), SPDcode)
            .AddField(nameof(SPDiscount), SPDiscount)
            .AddField(nameof(HasCardPmts), HasCardPmts)
            .AddField(nameof(UpsellPrompts), UpsellPrompts)
            .AddField(nameof(LoyaltyTele), LoyaltyTele)
            .AddField(nameof(LoyaltyEmail), LoyaltyEmail)
            .AddField(nameof(LoyaltyVendorID), LoyaltyVendorID)
            .AddField(nameof(ExtendedOcsn), ExtendedOcsn)
            .AddField(nameof(CurbsideTele), CurbsideTele);

        // The ORDER tag and its pipe are placed before the built fields.
        return "!ORDER|" + orderElement.Build();
    }
}
