/*
 * Deserializes an order type record; OrderTypeSeq falls back to 0 when absent.
 */
using Newtonsoft.Json;

namespace Pos.Oracle.Micros3700.Shared
{
    public class OrderTypeDef
    {
        [JsonProperty("order_type_seq")] public int OrderTypeSeq { get; set; }

        [JsonProperty("name")] public string? Name { get; set; }
    }
}
