/*
 * One fee line on an online order: label, whole-number amount, fee id and type. Amount is a plain
 * int, so an absent key reads as 0 and a JSON null fails deserialization.
 */
using System.Text.Json.Serialization;

namespace Eldatec.Pos.Data;

public class OnlineOrderFeeLineItemDto
    {
        [JsonPropertyName("label")]
        [AssumeDefault("''")]
        public string? Label { get; set; }
        [JsonPropertyName("amount")]
        public int Amount { get; set; }
        [JsonPropertyName("feeId")]
        [AssumeDefault("''")]
        public string? FeeId { get; set; }
        [JsonPropertyName("type")]
        [AssumeDefault("''")]
        public string? Type { get; set; }
    }
