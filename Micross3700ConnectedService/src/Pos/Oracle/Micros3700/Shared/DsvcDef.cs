/*
 * Deserializes a dsvc record with its sequence key, object number and name; missing integer keys
 * leave 0.
 */
using Newtonsoft.Json;

namespace Pos.Oracle.Micros3700.Shared
{
    public class DsvcDef
    {
        [JsonProperty("dsvc_seq")] public int DsvcSeq { get; set; } = 0;

        [JsonProperty("obj_num")] public int ObjNum { get; set; } = 0;

        [JsonProperty("name")] public string? Name { get; set; }
    }
}
