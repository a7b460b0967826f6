/*
 * Deserializes a tmed record from JSON, holding its object number and name.
 */
using Newtonsoft.Json;

namespace Pos.Oracle.Micros3700.Shared
{
    public class TmedDef
    {
        [JsonProperty("obj_num")] public int ObjNum { get; set; } = 0;

        [JsonProperty("name")] public string? Name { get; set; }
    }
}
