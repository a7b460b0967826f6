/*
 * Deserializes an mi record keyed by mi_seq, the same key MiPriceDef uses, together with its group
 * sequences and cond settings.
 */
using Newtonsoft.Json;

namespace Pos.Oracle.Micros3700.Shared
{
    public class MiDef
    {
        [JsonProperty("mi_seq")] public int MiSeq { get; set; } = 0;

        [JsonProperty("obj_num")] public int ObjNum { get; set; } = 0;

        [JsonProperty("name_1")] public string? Name1 { get; set; }

        /// <summary>
        /// The group and cond fields are nullable, so an absent key stays null rather than 0.
        /// </summary>
        [JsonProperty("maj_grp_seq")] public int? MajGrpSeq { get; set; }

        [JsonProperty("fam_grp_seq")] public int? FamGrpSeq { get; set; }

        [JsonProperty("cond_grp_mem_seq")] public int? CondGrpMemSeq { get; set; }

        [JsonProperty("cond_req")] public int? CondReq { get; set; }

        [JsonProperty("cond_allowed")] public int? CondAllowed { get; set; }
    }
}
