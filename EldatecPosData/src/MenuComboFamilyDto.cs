/*
 * A family that groups combos and menu items under shared names, an image and order-type
 * availability. Members stays null when absent, while OrderTypeAvailability starts as an empty
 * list.
 */
using System.Text.Json.Serialization;

namespace Eldatec.Pos.Data;

public class MenuComboFamilyDto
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
    [JsonPropertyName("orderTypeAvailability")]
    public List<string> OrderTypeAvailability { get; set; } = [];
    /// <summary>
    /// Each member links a combo id and an item id with a case value.
    /// </summary>
    [JsonPropertyName("members")]
    public List<MenuComboFamilyMemberDto>? Members { get; set; }
}
