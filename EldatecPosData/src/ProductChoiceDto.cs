using System.Collections.Generic;

namespace Eldatec.Pos.Data;

/// <summary>
/// One product line in an order, with its options, discounts and special requests.
/// </summary>
public class ProductChoiceDto
{
    /// <summary>
    /// The unique identifier of a Product Item
    /// </summary>
    public string ItemId { get; set; }
    /// <summary>
    /// Number of units of this product.
    /// </summary>
    public int Quantity { get; set; }
    /// <summary>
    /// Chosen options. The list starts empty, never null.
    /// </summary>
    public List<OptionChoiceDto> OptionChoices { get; set; } = new List<OptionChoiceDto>();
    /// <summary>
    /// Optional data passed back and forth for the POS.
    /// </summary>
    public string? PosData { get; set; }
    /// <summary>
    /// Free-text instructions from the customer.
    /// </summary>
    public string SpecialRequests { get; set; }
    /// <summary>
    /// Per-item discounts; null when the item has none.
    /// </summary>
    public List<OrderDiscountDto>? Discounts { get; set; }

    /// <summary>
    /// Whether or not this Product Item was scanned by the POS
    /// </summary>
    public bool IsScanned { get; set; }

    /// <summary>
    /// Whether or not this Product Item was upsold by the POS
    /// </summary>
    public bool IsUpsell { get; set; }

    /// <summary>
    /// Cart Item Identifier (optional). This indicates where this cart item belongs.
    /// </summary>
    public string? CartItemId { get; set; }

    /// <summary>
    /// Validated unit price; required when the POS uses validated prices for items
    /// </summary>
    public int? ValidatedUnitPrice { get; set; }
}
