using System.Collections.Generic;

namespace Eldatec.Pos.Data;
/// <summary>
///     Line item representing a tax on the order
/// </summary>
public class OrderTaxLineItemDto
{
    /// <summary>
    ///     Customer-friendly tax name ex. TX Sales and Use Tax
    /// </summary>
    public string Label { get; set; }

    /// <summary>
    ///     Tax amount cents
    /// </summary>
    public int Amount { get; set; }

    /// <summary>
    ///     Unique identifier for a tax
    /// </summary>
    public string TaxId { get; set; }
}

/// <summary>
///     Line item representing a fee on the order
/// </summary>
public class OrderFeeLineItemDto
{
    /// <summary>
    ///     Customer-friendly fee name ex. Delivery Fee
    /// </summary>
    public string Label { get; set; }

    /// <summary>
    ///     Fee amount cents
    /// </summary>
    public int Amount { get; set; }

    /// <summary>
    ///     Unique identifier for a fee
    /// </summary>
    public string? FeeId { get; set; }

    /// <summary>
    ///     Fee type:
    ///     “AutoGratuity”,
    ///     “ContactlessDeliveryFee”,
    ///     “DeliveryFee”,
    ///     “HealthyFamiliesFee”,
    ///     “PickupFee”,
    ///     “ServiceCharge”,
    ///     “Tip”,
    ///     “TokenFee”,
    ///     “TradeIn”,
    ///     “CateringFee”,
    ///     “Other”,
    ///     “MinimumAccount”,
    ///     “RecallInjury”,
    /// </summary>
    public string? Type { get; set; }
}

/// <summary>
/// Money fields in this class are integer amounts; the line items say cents, so 1250 means 12.50.
/// Being int, each amount tops out at 2,147,483,647.
/// </summary>
public class OrderTotalValuesDto
{
    /// <summary>
    ///     Sum of item prices with modifiers (if applicable), fees and also manual extra charge (if applicable) without
    ///     tax
    /// </summary>
    public int Subtotal { get; set; }

    /// <summary>
    ///     Sum of all taxes for items in this order
    /// </summary>
    public int Tax { get; set; }

    /// <summary>
    ///     Tax line items for this order
    /// </summary>
    public List<OrderTaxLineItemDto> Taxes { get; set; } = new List<OrderTaxLineItemDto>();

    /// <summary>
    ///     Fee line items for this order. Optional: if there is no related fee, do not submit this field.
    /// </summary>
    public List<OrderFeeLineItemDto> Fees { get; set; } = new List<OrderFeeLineItemDto>();

    /// <summary>
    ///     Total amount of the order
    /// </summary>
    public int Total { get; set; }

    /// <summary>
    ///     Tip amount to be paid by the customer. Optional: if there is no related tip, do not submit this field.
    /// </summary>
    public int Tip { get; set; }

    /// <summary>
    /// Service charge amount, an integer like the other totals, separate from the Fees list.
    /// </summary>
    public int ServiceCharge { get; set; }

    /// <summary>
    /// Summed discount amount for the order, an integer on the same scale as Subtotal.
    /// </summary>
    public int Discounts { get; set; }

    /// <summary>
    ///     Amount per redemption of reward whose redemption level is type 'Value'
    /// </summary>
    public int Rewards { get; set; }

    /// <summary>
    /// Charity amount added to the order, an integer; it is 0 when unset.
    /// </summary>
    public int CharityAmount { get; set; }
}
