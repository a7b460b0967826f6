/*
 * Deserializes a cond group selection record that carries the same cond_grp_seq key as CondGrpDef,
 * plus min and max values.
 */
using Newtonsoft.Json;

namespace Pos.Oracle.Micros3700.Shared
{
    public class CondGrpSelExtDef
    {
        [JsonProperty("cond_grp_sel_seq")] public int CondGrpSelSeq { get; set; } = 0;

        [JsonProperty("cond_grp_seq")] public int CondGrpSeq { get; set; } = 0;

        [JsonProperty("min_val")] public int MinVal { get; set; } = 0;

        [JsonProperty("max_val")] public int MaxVal { get; set; } = 0;

        /// <summary>
        /// Unlike the integer fields, which fall back to 0, this stays null when the key is absent.
        /// </summary>
        [JsonProperty("threshold_1")] public int? Threshold1 { get; set; }
    }
}
