/*
 * One chosen option on an order line, with quantity, price and POS data. Choices nest through
 * NestedChoices, forming a tree as deep as the JSON supplies.
 */
using System.Text.Json.Serialization;

namespace Eldatec.Pos.Data;

public class OnlineOrderOptionChoiceDto
    {
        [JsonPropertyName("itemId")]public string? ItemId { get; set; }
        [JsonPropertyName("quantity")]public int Quantity { get; set; }
        [JsonPropertyName("posData")]public string? PosData { get; set; }
        [JsonPropertyName("price")]public int Price { get; set; }
        [JsonPropertyName("nestedChoices")] public List<OnlineOrderOptionChoiceDto> NestedChoices { get; set; } = new List<OnlineOrderOptionChoiceDto>();
        /// <summary>
        /// Starts as a fresh object, so a choice without a modifier code still has a non-null
        /// selection whose ids are null.
        /// </summary>
        [JsonPropertyName("modifierCodeSelection")] public OnlineOrderOptionChoiceModifierCodeDto ModifierCodeSelection { get; set; } = new OnlineOrderOptionChoiceModifierCodeDto();
    }
