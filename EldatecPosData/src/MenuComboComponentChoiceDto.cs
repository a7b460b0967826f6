/*
 * One menu item that can be chosen inside a combo component, with its whole-number price and a
 * default flag.
 */
using System.Text.Json.Serialization;

namespace Eldatec.Pos.Data;

public class MenuComboComponentChoiceDto
{
    [JsonPropertyName("menuItemId")]
    public string? MenuItemId { get; set; }
    [JsonPropertyName("price")]
    public int Price { get; set; }
    [JsonPropertyName("isDefault")]
    public bool IsDefault { get; set; }
}
