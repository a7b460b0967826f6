/*
 * Reply to closing an open check: order id and final totals, with Totals starting as an empty
 * object.
 */
using System.Text.Json.Serialization;

namespace Eldatec.Pos.Data;

public class CloseOpenCheckReplyDto
    {
        [JsonPropertyName("orderId")] public string? OrderId { get; set; }
        [JsonPropertyName("totals")] public OnlineOrderTotalValuesDto Totals { get; set; } = new OnlineOrderTotalValuesDto();
    }
