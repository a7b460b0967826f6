/*
 * Request to create an order, bundling the menu, order, tip and session id with any discounts.
 * Menu, Order, Tip and SessionId stay null when their keys are absent. Discounts starts as an
 * empty list.
 */
using System.Text.Json.Serialization;

namespace Eldatec.Pos.Data;

public class CreateOrderRequestDto
    {
        [JsonPropertyName("menu")] 
        public PosMenuDto? Menu { get; set; }

        [JsonPropertyName("order")]
        public PosOrderDto? Order { get; set; }
        
        [JsonPropertyName("tip")]
        public OrderTipDto? Tip { get; set; }
        
        [JsonPropertyName("sessionId")] 
        public string? SessionId { get; set; }

        [JsonPropertyName("discounts")]
        public List<OrderDiscountDto> Discounts { get; set; } = new List<OrderDiscountDto>();
    }
