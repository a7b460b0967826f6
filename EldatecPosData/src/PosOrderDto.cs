using System.Collections.Generic;

namespace Eldatec.Pos.Data;

/// <summary>
/// Order as exchanged with the POS. Items, ComboSelections and Discounts start as empty lists,
/// while Rewards and PosCoupons may be null.
/// </summary>
public class PosOrderDto
{
    /// <summary>
    ///     Type of order returned, by POS-provided IDs
    /// </summary>
    public string ExternalOrderType { get; set; }

    /// <summary>
    ///     Human-readable replacement for ExternalOrderType
    /// </summary>
    public string ExternalOrderTypeLabel { get; set; }

    /// <summary>
    /// Optional wrapper; the concession data itself sits in its Data property.
    /// </summary>
    public OptionalPosOrderConcessionDto PosOrderConcession { get; set; }

    /// <summary>
    /// Default payment tender for the order, stored as a free-form string.
    /// </summary>
    public string DefaultPaymentTender { get; set; }

    /// <summary>
    /// Free-form order notes.
    /// </summary>
    public string Notes { get; set; }

    /// <summary>
    /// Source details for the request, such as the client IP address.
    /// </summary>
    public PosOrderSourceInfoDto SourceInfo { get; set; }

    /// <summary>
    ///     Loyalty program rewards applied in this order transaction.
    ///     AKA points or reward redemption.
    /// </summary>
    public List<OrderRewardDto>? Rewards { get; set; }

    /// <summary>
    ///     Where the order came from in relation to the POS.
    /// </summary>
    public string? ExternalOrderChannel { get; set; }

    /// <summary>
    ///     Human-readable string label to replace ExternalOrderChannel field.
    /// </summary>
    public string? ExternalOrderChannelLabel { get; set; }

    /// <summary>
    /// List of items within this transaction
    /// </summary>
    public List<ProductChoiceDto> Items { get; set; } = new List<ProductChoiceDto>();

    /// <summary>
    /// Combo items within this transaction
    /// </summary>
    public List<ComboSelectionDto> ComboSelections { get; set; } = new List<ComboSelectionDto>();

    /// <summary>
    /// Order-level discounts, kept apart from the per-item discounts on ProductChoiceDto.
    /// </summary>
    public List<OrderDiscountDto> Discounts { get; set; } = new List<OrderDiscountDto>();

    /// <summary>
    ///     POS discount code (national vouchers, cade vouchers, coupons, etc)
    /// </summary>
    public List<CouponDiscount>? PosCoupons { get; set; }

    /// <summary>
    ///     Open priced item for this transaction
    /// </summary>
    public string? OpenDiscountId { get; set; }

    /// <summary>
    ///     The date that the POS sends over to define the OrderDate
    /// </summary>
    public string? OrderDate { get; set; }

    /// <summary>
    ///     True if the order uses the validated unit price for items/options during payment.
    ///     It was created to move order validations from PACE to the POS.
    /// </summary>
    public bool UseValidatedPrices { get; set; }
}
