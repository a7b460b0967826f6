/*
 * Top-level menu with an id, names and the ids of its top-level categories. Id and Name start as
 * empty strings, while TopLevelCategoryIds stays null when absent.
 */
using System.Text.Json.Serialization;

namespace Eldatec.Pos.Data;

public class MenuDto
{
    [JsonPropertyName("id")] 
    public string Id { get; set; } = string.Empty;
    [JsonPropertyName("name")]
    public string Name { get; set; } = string.Empty;
    [JsonPropertyName("displayName")] 
    public string? DisplayName { get; set; }
    [JsonPropertyName("topLevelCategoryIds")]
    public List<string>? TopLevelCategoryIds { get; set; }
}
