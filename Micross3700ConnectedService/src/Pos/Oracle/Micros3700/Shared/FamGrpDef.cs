/*
 * Deserializes a family group record by snake_case JSON keys; absent integer keys stay 0 and Name
 * stays null.
 */
using Newtonsoft.Json;

namespace Pos.Oracle.Micros3700.Shared
{
    public class FamGrpDef
    {
        [JsonProperty("fam_grp_seq")] public int FamGrpSeq { get; set; } = 0;

        [JsonProperty("obj_num")] public int ObjNum { get; set; } = 0;

        [JsonProperty("name")] public string? Name { get; set; }
    }
}
