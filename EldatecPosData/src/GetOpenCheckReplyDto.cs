/*
 * Reply for reading an open check: order id, totals and the check's item lines. Totals and
 * OnlineOrder start as empty objects rather than null.
 */
using System.Text.Json.Serialization;

namespace Eldatec.Pos.Data;

public class GetOpenCheckReplyDto
    {
        [JsonPropertyName("orderId")] public string? OrderId { get; set; }

        [JsonPropertyName("totals")]
        public OnlineOrderTotalValuesDto Totals { get; set; } = new OnlineOrderTotalValuesDto();

        [JsonPropertyName("onlineOrder")]
        public PosOnlineOrderDto OnlineOrder { get; set; } = new PosOnlineOrderDto();
    }
