/*
 * A modifier entry keyed by its menu item id, with price, quantity bounds and step, calorie text
 * and display flags. IsDefault is a plain bool, so an absent key reads as false. The other flags
 * are nullable and stay null.
 */
using System.Text.Json.Serialization;

namespace Eldatec.Pos.Data;

public class ModifierDto
{
    [JsonPropertyName("menuItemId")] 
    public string? MenuItemId { get; set; }
    [JsonPropertyName("price")]
    public int? Price { get; set; }
    /// <summary>
    /// Nullable bounds: a missing MaxQuantity or MinQuantity stays null and is not read as zero.
    /// </summary>
    [JsonPropertyName("maxQuantity")]
    public int? MaxQuantity { get; set; }
    [JsonPropertyName("incrementStep")]
    public int? IncrementStep { get; set; }
    [JsonPropertyName("isDefault")]
    public bool IsDefault { get; set; }
    [JsonPropertyName("calorieText")]
    public string? CalorieText { get; set; }
    [JsonPropertyName("isInvisible")]
    public bool? IsInvisible { get; set; }
    [JsonPropertyName("minQuantity")]
    public int? MinQuantity { get; set; }
    [JsonPropertyName("isLocked")]
    public bool? IsLocked { get; set; }
}
