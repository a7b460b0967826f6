/*
 * One item line of an online order: item id, quantity, POS data, special requests, price and
 * chosen options. OptionChoices starts as an empty list, and each entry can nest further choices.
 */
using System.Text.Json.Serialization;

namespace Eldatec.Pos.Data;

public class OnlineOrderProductChoiceDto
    {
        [JsonPropertyName("itemId")]public string? ItemId { get; set; }
        [JsonPropertyName("quantity")]public int Quantity { get; set; }
        [JsonPropertyName("posData")]public string? PosData { get; set; }
        [JsonPropertyName("specialRequests")]public string? SpecialRequests { get; set; }
        [JsonPropertyName("price")]public int Price { get; set; }
        [JsonPropertyName("optionChoices")] public List<OnlineOrderOptionChoiceDto> OptionChoices { get; set; } = new List<OnlineOrderOptionChoiceDto>();
    }
