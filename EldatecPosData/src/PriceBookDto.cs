/*
 * A price book mapping keys to whole-number prices. For example, JSON {"itemPrices":{"a1":250}}
 * gives ItemPrices["a1"] == 250. The map starts empty.
 */
using System.Text.Json.Serialization;

namespace Eldatec.Pos.Data;

public class PriceBookDto
{
    [JsonPropertyName("id")]
    public string? Id { get; set; }

    [JsonPropertyName("description")]
    public string? Description { get; set; }

    [JsonPropertyName("itemPrices")]
    public Dictionary<string, int> ItemPrices { get; set; } = new ();
}
