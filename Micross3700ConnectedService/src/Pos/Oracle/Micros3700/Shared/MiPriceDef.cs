/*
 * Deserializes a price record for an mi_seq; PresetAmt1 stays null when preset_amt_1 is missing.
 */
using Newtonsoft.Json;

namespace Pos.Oracle.Micros3700.Shared
{
    public class MiPriceDef
    {
        [JsonProperty("mi_seq")] public int MiSeq { get; set; } = 0;

        [JsonProperty("preset_amt_1")] public decimal? PresetAmt1 { get; set; }
    }
}
