/*
 * A slot within a combo. It holds the slot's names and type, its selection bounds, the items that
 * may fill it and its pricing data. The selection bounds are nullable, so an absent bound stays
 * null rather than reading as zero.
 */
using System.Text.Json.Serialization;

namespace Eldatec.Pos.Data;

public class MenuComboComponentDto
{
    [JsonPropertyName("id")] 
    public string? Id { get; set; }
    [JsonPropertyName("name")]
    public string? Name { get; set; }
    [JsonPropertyName("displayName")] 
    public string? DisplayName { get; set; }
    [JsonPropertyName("type")]
    public MenuComboComponentType Type { get; set; }
    [JsonPropertyName("maxSelectionCount")]
    public int? MaxSelectionCount { get; set; }
    [JsonPropertyName("minSelectionCount")]
    public int? MinSelectionCount { get; set; }
    /// <summary>
    /// Plain item ids. Choices below carries a price and a default flag alongside each id.
    /// </summary>
    [JsonPropertyName("menuItemIdChoices")]
    public List<string>? MenuItemIdChoices { get; set; }
    [JsonPropertyName("choices")]
    public List<MenuComboComponentChoiceDto>? Choices { get; set; }
    [JsonPropertyName("posData")] 
    public string? PosData { get; set; }
    [JsonPropertyName("orderTypeAvailability")]
    public List<string> OrderTypeAvailability { get; set; } = [];
    /// <summary>
    /// Nullable, so a missing base price can be told apart from a price of zero.
    /// </summary>
    [JsonPropertyName("basePrice")]
    public int? BasePrice { get; set; }
    [JsonPropertyName("isDefault")]
    public bool? IsDefault { get; set; }
}
