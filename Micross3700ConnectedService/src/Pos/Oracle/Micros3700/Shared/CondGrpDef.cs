/*
 * Deserializes a cond group record from snake_case JSON keys; if cond_grp_seq is missing,
 * CondGrpSeq stays 0.
 */
using Newtonsoft.Json;

namespace Pos.Oracle.Micros3700.Shared
{
    public class CondGrpDef
    {
        [JsonProperty("cond_grp_seq")] public int CondGrpSeq { get; set; } = 0;

        [JsonProperty("name")] public string? Name { get; set; }

        [JsonProperty("descriptor")] public string? Descriptor { get; set; }
    }
}
