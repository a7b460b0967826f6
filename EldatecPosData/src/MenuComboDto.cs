/*
 * Combo definitions. MenuComboDto describes a combo by its names, pricing and the ids of its
 * components, and it lists per-item overrides that adjust modifier groups and modifiers inside the
 * combo. Components are referenced by id through MenuComboComponentIds. Each override names a menu
 * item, a group or a modifier, and a ComboComponentId that ties it to one component. Nullable
 * numbers and flags stay null when their keys are absent.
 */
using System.Text.Json.Serialization;

namespace Eldatec.Pos.Data;

public class MenuComboDto
{
    [JsonPropertyName("id")] 
    public string? Id { get; set; }
    [JsonPropertyName("name")]
    public string? Name { get; set; }
    [JsonPropertyName("displayName")] 
    public string? DisplayName { get; set; }
    [JsonPropertyName("description")] 
    public string? Description { get; set; }
    [JsonPropertyName("imagePath")] 
    public string? ImagePath { get; set; }
    [JsonPropertyName("price")]
    public int? Price { get; set; }
    [JsonPropertyName("basePrice")]
    public int? BasePrice { get; set; }
    [JsonPropertyName("posData")] 
    public string? PosData { get; set; }
    /// <summary>
    /// Starts as an empty list, unlike the nullable lists below.
    /// </summary>
    [JsonPropertyName("orderTypeAvailability")]
    public List<string> OrderTypeAvailability { get; set; } = [];
    [JsonPropertyName("menuComboComponentIds")]
    public List<string>? MenuComboComponentIds { get; set; }
    [JsonPropertyName("calorieText")] 
    public string? CalorieText { get; set; }
    /// <summary>
    /// Null when absent, so an empty list and a missing key deserialize differently.
    /// </summary>
    [JsonPropertyName("itemModifierGroupOverrides")]
    public List<MenuComboItemModifierGroupOverrideDto>? ItemModifierGroupOverrides { get; set; }
    [JsonPropertyName("itemModifierOverrides")]
    public List<MenuComboItemModifierOverrideDto>? ItemModifierOverrides { get; set; }
}

/// <summary>
/// Adjusts one modifier group of one menu item within a combo. The override is identified by
/// MenuItemId, ModifierGroupId and ComboComponentId together.
/// </summary>
public class MenuComboItemModifierGroupOverrideDto
{
    [JsonPropertyName("menuItemId")] 
    public string? MenuItemId { get; set; }
    [JsonPropertyName("modifierGroupId")]
    public string? ModifierGroupId { get; set; }
    [JsonPropertyName("isInvisible")]
    public bool? IsInvisible { get; set; }
    /// <summary>
    /// Nullable counts: null means the key was absent, while 0 is an explicit value.
    /// </summary>
    [JsonPropertyName("freeModifierCount")] 
    public int? FreeModifierCount { get; set; }
    [JsonPropertyName("orderTypeAvailability")]
    public List<string> OrderTypeAvailability { get; set; } = [];
    [JsonPropertyName("freeModifierSwaps")]
    public int? FreeModifierSwaps { get; set; }
    [JsonPropertyName("comboComponentId")]
    public string? ComboComponentId { get; set; }
    [JsonPropertyName("minSelectionCount")]
    public int? MinSelectionCount { get; set; }
    [JsonPropertyName("maxSelectionCount")]
    public int? MaxSelectionCount { get; set; }
}

/// <summary>
/// Adjusts one modifier of one menu item within a combo, identified by MenuItemId, ModifierId and
/// ComboComponentId.
/// </summary>
public class MenuComboItemModifierOverrideDto
{
    [JsonPropertyName("menuItemId")] 
    public string? MenuItemId { get; set; }
    [JsonPropertyName("modifierId")]
    public string? ModifierId { get; set; }
    [JsonPropertyName("isDefault")]
    public bool? IsDefault { get; set; }
    /// <summary>
    /// Whole-number price. It stays null when the key is absent, which is distinct from an override
    /// of 0.
    /// </summary>
    [JsonPropertyName("overridePrice")]
    public int? OverridePrice { get; set; }
    [JsonPropertyName("isInvisible")]
    public bool? IsInvisible { get; set; }
    [JsonPropertyName("comboComponentId")]
    public string? ComboComponentId { get; set; }
    [JsonPropertyName("orderTypeAvailability")]
    public List<string> OrderTypeAvailability { get; set; } = [];
}
