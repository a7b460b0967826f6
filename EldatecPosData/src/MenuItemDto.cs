/*
 * A menu item as a mutable DTO: identity and display text, images, prices, POS data, modifier
 * links and overrides, product codes, taxes, tags, availability and per-order quantity limits.
 * Every list starts empty, so a new instance has no null lists, and every nullable scalar stays
 * null until it is set.
 */
namespace Eldatec.Pos.Data;

/// <summary>
/// DTO mirror of the menu proto's MenuItem.
/// </summary>
public class MenuItemDto
{
    public string Id { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
    public string? DisplayName { get; set; }
    public string? ShortDescription { get; set; }
    public string? LongDescription { get; set; }
    public string? ImagePath { get; set; }
    public List<string> ImageList { get; set; } = new();
    /// <summary>
    /// Both prices are nullable ints, so an unset price reads as null rather than zero.
    /// </summary>
    public int? Price { get; set; }
    public int? MonthlyPrice { get; set; }
    public string? PosData { get; set; }
    public List<string> ModifierGroupIds { get; set; } = new();
    public bool IsModifier { get; set; }
    public bool IsAlcoholic { get; set; }
    public string? CalorieText { get; set; }
    public string? Upc { get; set; }
    public string? Sku { get; set; }
    public List<string> Barcodes { get; set; } = new();
    public List<string> TaxIds { get; set; } = new();
    public List<string> TagIds { get; set; } = new();
    /// <summary>
    /// Modifier codes and the item and group overrides are kept apart from ModifierGroupIds, which
    /// lists only the group ids.
    /// </summary>
    public List<MenuItemModifierModifierCodes> ModifierModifierCodes { get; set; } = new();
    public List<MenuItemModifierDto> ItemModifierOverrides { get; set; } = new();
    public List<MenuItemModifierGroupOverrideDto> ModifierGroupOverrides { get; set; } = new();
    public AvailableTimesDto? Availability { get; set; }
    public MenuItemDomainSpecificAttributesDto? DomainSpecificAttributes { get; set; }
    public bool HasUpsell { get; set; }
    /// <summary>
    /// The quantity limits are null when not set, which is different from a limit of zero.
    /// </summary>
    public int? MinQuantityPerOrder { get; set; }
    public int? MaxQuantityPerOrder { get; set; }
    public string? AllergenInfo { get; set; }
    public string? AdditionalInfo { get; set; }
    public List<string> OrderTypeAvailability { get; set; } = new();
}
