/*
 * Reply to updating an order: the order id and its totals. Totals is nullable and stays null when
 * absent.
 */
using System.Text.Json.Serialization;

namespace Eldatec.Pos.Data;

public class UpdateOrderReplyDto
    {
        [JsonPropertyName("orderId")]
        public string? OrderId { get; set; }

        [JsonPropertyName("totals")] public OrderTotalValuesDto? Totals { get; set; }
    }
