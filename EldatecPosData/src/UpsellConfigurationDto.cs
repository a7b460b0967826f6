/*
 * Upsell configuration in two parts, order-level and item-level, each an UpsellGroupsDto holding a
 * list of groups. A group names the offers it makes, the conditions it checks and the items or
 * combos that trigger it. Each level is nullable, so readers must check every step from
 * configuration down to a single condition.
 */
using System.Text.Json.Serialization;

namespace Eldatec.Pos.Data;

public class UpsellConfigurationDto
{
    [JsonPropertyName("orderUpsellGroups")]
    public UpsellGroupsDto? OrderUpsellGroups { get; set; }
    [JsonPropertyName("itemUpsellGroups")]
    public  UpsellGroupsDto? ItemUpsellGroups { get; set; }
}

public class UpsellGroupsDto
{
    [JsonPropertyName("id")]
    public string? Id { get; set; }
    [JsonPropertyName("groups")]
    public List<UpsellGroupDto>? Groups { get; set; }
}

public class UpsellGroupDto
{
    [JsonPropertyName("id")]
    public string? Id { get; set; }
    [JsonPropertyName("name")]
    public string? Name { get; set; }
    [JsonPropertyName("displayName")]
    public string? DisplayName { get; set; }
    [JsonPropertyName("offers")] 
    public List<UpsellOffersDto>? Offers { get; set; }
    [JsonPropertyName("conditions")] 
    public UpsellConditionsDto? Conditions { get; set; }
    [JsonPropertyName("triggers")] 
    public List<ItemUpsellTriggerDto>? Triggers { get; set; }
}

/// <summary>
/// An offer points at a menu item, a category or a combo through three independent nullable ids.
/// Nothing here limits an offer to just one of them.
/// </summary>
public class UpsellOffersDto
{
    [JsonPropertyName("menuItemId")] 
    public string? MenuItemId { get; set; }
    [JsonPropertyName("categoryId")] 
    public string? CategoryId { get; set; }
    [JsonPropertyName("comboId")] 
    public string? ComboId { get; set; }
}

/// <summary>
/// A trigger names a menu item id, a combo id, or both, each nullable.
/// </summary>
public class ItemUpsellTriggerDto
{
    [JsonPropertyName("menuItemId")] 
    public string? MenuItemId { get; set; }
    [JsonPropertyName("comboId")] 
    public string? ComboId { get; set; }
}

/// <summary>
/// Conditions are wrapped in their own object, so a group may have no Conditions object, an empty
/// list, or entries.
/// </summary>
public class UpsellConditionsDto
{
    [JsonPropertyName("conditions")]
    public List<UpsellConditionDto>? Conditions { get; set; }
}

/// <summary>
/// Each condition holds an order-type part and a category part, and either, both or neither may be
/// present.
/// </summary>
public class UpsellConditionDto
{
    [JsonPropertyName("orderTypeCondition")]
    public OrderTypeConditionDto? OrderTypeCondition { get; set; }
    [JsonPropertyName("categoryCondition")]
    public CategoryConditionDto? CategoryCondition { get; set; }
}

public class OrderTypeConditionDto
{
    [JsonPropertyName("orderTypes")]
    public List<string>? OrderTypes { get; set; }
}

public class CategoryConditionDto
{
    [JsonPropertyName("categoryIds")]
    public List<string>? CategoryIds { get; set; }
}
