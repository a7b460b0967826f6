/*
 * Shapes the body sent to create an order and the reply that comes back. The request wraps an
 * identity with an optional order, tip, loyalty info and charity amount, plus session, order and
 * device identifiers. The reply lists validated cart items with totals. Items and modifiers carry
 * quantity, unit price and line total as nullable ints, and modifiers can nest inside one another
 * to any depth.
 */
namespace Eldatec.Pos.Data;

public class CreateOrderRequestBody
{
    public string? MenuSnapshotArtifactId { get; set; }
    /// <summary>
    /// Set to a new instance, so it is non-null unless a caller assigns null.
    /// </summary>
    public OrderIdentityDto Identity { get; set; } = new();
    public PosOrderDto? Order { get; set; }
    public OrderTipDto? Tip { get; set; }
    public String? SessionId { get; set; }
    public String? OrderId { get; set; }
    public OrderLoyaltyInfoDto? LoyaltyInfo { get; set; }
    public int? CharityAmount { get; set; }
    public string? DeviceId { get; set; }
    public string? DeviceName { get; set; }
}

public class CreateOrderReplyDto
{
    public string? OrderId { get; set; }
    /// <summary>
    /// Starts empty, so a reply with no items still has a list.
    /// </summary>
    public List<ValidatedCartItemDto> CartItems { get; set; } = new List<ValidatedCartItemDto>();
    public OrderTotalValuesDto? Totals { get; set; }
}

public class ValidatedCartItemDto
{
    public string? ItemId { get; set; }
    public string? CartItemId { get; set; }
    public string? ItemName { get; set; }
    public int? Quantity { get; set; }
    public int? UnitPrice { get; set; }
    public int? LineTotal { get; set; }
    public List<ValidatedCartModifierDto> Modifiers { get; set; } = new List<ValidatedCartModifierDto>();
}

public class ValidatedCartModifierDto
{
    public string? ModifierId { get; set; }
    public string? ModifierName { get; set; }
    public int? Quantity { get; set; }
    public int? UnitPrice { get; set; }
    public int? LineTotal { get; set; }
    /// <summary>
    /// The self-referencing list lets a modifier hold its own sub-modifiers; it starts empty.
    /// </summary>
    public List<ValidatedCartModifierDto> Modifiers { get; set; } = new List<ValidatedCartModifierDto>();
}
