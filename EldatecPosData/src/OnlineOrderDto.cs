/*
 * An online order as order id, totals and item lines, the same shape as GetOpenCheckReplyDto.
 * Totals and OnlineOrder start as empty objects.
 */
using System.Text.Json.Serialization;

namespace Eldatec.Pos.Data;

public class OnlineOrderDto
    {
        [JsonPropertyName("orderId")] public string? OrderId { get; set; }

        [JsonPropertyName("totals")]
        public OnlineOrderTotalValuesDto Totals { get; set; } = new OnlineOrderTotalValuesDto();

        [JsonPropertyName("onlineOrder")]
        public PosOnlineOrderDto OnlineOrder { get; set; } = new PosOnlineOrderDto();
    }
