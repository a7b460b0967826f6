/*
 * Reply to adding items to an open check: the order id plus totals, which start as an empty totals
 * object.
 */
using System.Text.Json.Serialization;

namespace Eldatec.Pos.Data;

public class AddOpenCheckReplyDto
    {
        [JsonPropertyName("orderId")] public string? OrderId { get; set; }
        [JsonPropertyName("totals")] public OnlineOrderTotalValuesDto Totals { get; set; } = new OnlineOrderTotalValuesDto();
    }
