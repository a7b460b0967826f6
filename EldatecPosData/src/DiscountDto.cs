/*
 * Defines the JSON shapes of a discount's scope and of its type as two polymorphic record
 * hierarchies. Each derived record's constructor sets the inherited Kind to its own enum value, so
 * a newly constructed instance always carries a matching Kind. System.Text.Json picks the derived
 * record from the discriminator names in the attributes, while Kind is serialized as an ordinary
 * property.
 */
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;

namespace Eldatec.Pos.Data;

/// <summary>
/// Unknown discriminator values deserialize as the plain base record instead of throwing, so its
/// Kind holds whatever the JSON supplied or the enum default.
/// </summary>
[JsonDerivedType(typeof(DiscountOrderScopeDto), "DiscountOrderScope")]
[JsonDerivedType(typeof(DiscountSingleItemScopeDto), "DiscountSingleItemScope")]
[JsonDerivedType(typeof(DiscountMultipleItemScopeDto), "DiscountMultipleItemScope")]
[JsonDerivedType(typeof(DiscountOrderItemScopeDto), "DiscountOrderItemScope")]
[JsonPolymorphic(IgnoreUnrecognizedTypeDiscriminators = true)]
public record PosMenuDiscountScopeDto
{
    [JsonPropertyOrder(0)]
    public DiscountScopeType Kind { get; set; }
}

public record DiscountOrderScopeDto : PosMenuDiscountScopeDto
{
    public DiscountOrderScopeDto() => Kind = DiscountScopeType.Order;
}

public record DiscountSingleItemScopeDto : PosMenuDiscountScopeDto
{
    public DiscountSingleItemScopeDto() => Kind = DiscountScopeType.SingleItem;
    /// <summary>
    /// The three id lists start empty, so a new instance never holds null lists, though JSON with
    /// an explicit null can still set them to null.
    /// </summary>
    public List<string> MenuItemIds { get; set; } = [];
    public List<string> ComboIds { get; set; } = [];
    public List<string> CategoryIds { get; set; } = [];
}

public record DiscountOrderItemScopeDto : PosMenuDiscountScopeDto
{
    public DiscountOrderItemScopeDto() => Kind = DiscountScopeType.OrderItem;
    public List<string> MenuItemIds { get; set; } = [];
    public List<string> ComboIds { get; set; } = [];
    public List<string> CategoryIds { get; set; } = [];
}

public record DiscountMultipleItemScopeDto : PosMenuDiscountScopeDto
{
    public DiscountMultipleItemScopeDto() => Kind = DiscountScopeType.MultipleItem;

    public int? MaxDiscountedItems { get; set; }

    public List<string> MenuItemIds { get; set; } = [];
    public List<string> ComboIds { get; set; } = [];
    public List<string> CategoryIds { get; set; } = [];
}

/// <summary>
/// Same polymorphic setup as the scope hierarchy: the discriminator selects the derived record, and
/// unrecognized names fall back to the base record.
/// </summary>
[JsonDerivedType(typeof(DiscountFreeItemDto), "DiscountFreeItem")]
[JsonDerivedType(typeof(DiscountFixedAmountDto), "DiscountFixedAmount")]
[JsonDerivedType(typeof(DiscountPercentageDto), "DiscountPercentage")]
[JsonDerivedType(typeof(DiscountPriceOverrideDto), "DiscountPriceOverride")]
[JsonDerivedType(typeof(DiscountApplyItemDto), "DiscountApplyItem")]
[JsonPolymorphic(IgnoreUnrecognizedTypeDiscriminators = true)]
public record PosMenuDiscountTypeDto
{
    [JsonPropertyOrder(0)]
    public DiscountTypes Kind { get; set; }

    /// <summary>
    /// Returns a new instance on every read, so changing one result never affects another.
    /// </summary>
    public static PosMenuDiscountTypeDto None => new PosMenuDiscountTypeDto() { Kind = DiscountTypes.None };
}

public record DiscountFreeItemDto : PosMenuDiscountTypeDto
{
    public DiscountFreeItemDto() => Kind = DiscountTypes.FreeItem;

    public string ItemId { get; set; } = string.Empty;
}

public record DiscountFixedAmountDto : PosMenuDiscountTypeDto
{
    public DiscountFixedAmountDto() => Kind = DiscountTypes.FixedAmount;
    public long Amount { get; set; }
}

public record DiscountPercentageDto : PosMenuDiscountTypeDto
{
    public DiscountPercentageDto() => Kind = DiscountTypes.Percentage;
    public double Percent { get; set; }
    public long PercentageAmount { get; set; }

    public double? MaxAmountToTakeOff { get; set; }
}

public record DiscountPriceOverrideDto : PosMenuDiscountTypeDto
{
    public DiscountPriceOverrideDto() => Kind = DiscountTypes.PriceOverride;
    public long OverridePrice { get; set; }
}
