/*
 * Maps a modifier's menu item id to its modifier code ids. Because this is a record, equality
 * compares ModifierCodeIds by list reference rather than by contents.
 */
using System.Text.Json.Serialization;

namespace Eldatec.Pos.Data;

public record ModifierGroupModifierCode
{
    [JsonPropertyName("modifierMenuItemId")]
    public string? ModifierMenuItemId { get; set; }
    [JsonPropertyName("modifierCodeIds")]
    public List<string>? ModifierCodeIds { get; set; }
}
