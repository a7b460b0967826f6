/*
 * One tax line of an online order: a label, a tax id and two whole-number figures, Amount and
 * Total, both reading 0 when absent.
 */
using System.Text.Json.Serialization;

namespace Eldatec.Pos.Data;

public class OnlineOrderTaxLineItemDto
    {
        [JsonPropertyName("label")]
        [AssumeDefault("''")]
        public string? Label { get; set; }
        [JsonPropertyName("amount")]
        public int Amount { get; set; }
        [JsonPropertyName("taxId")]
        [AssumeDefault("''")]
        public string? TaxId { get; set; }
        [JsonPropertyName("total")]
        public int Total { get; set; }
    }
