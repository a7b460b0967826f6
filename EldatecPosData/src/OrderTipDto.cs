/*
 * A tip on an order: a whole-number amount and the tender it is paid with. Amount reads 0 when
 * absent.
 */
using System.Text.Json.Serialization;

namespace Eldatec.Pos.Data;

public class OrderTipDto
    {
        [JsonPropertyName("amount")]
        public int Amount { get; set; }
        [JsonPropertyName("tender")]
        [AssumeDefault("''")]
        public string? Tender { get; set; }
    }
