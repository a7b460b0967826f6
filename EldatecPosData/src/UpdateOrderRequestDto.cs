/*
 * Request to update an existing order with its id, menu, order, tip and session id. Every member
 * is nullable and stays null when absent. Unlike CreateOrderRequestDto, it carries an order id and
 * no discounts.
 */
using System.Text.Json.Serialization;

namespace Eldatec.Pos.Data;

public class UpdateOrderRequestDto
    {
        [JsonPropertyName("orderId")] 
        public string? OrderId { get; set; }
        [JsonPropertyName("menu")] 
        public PosMenuDto? Menu { get; set; }
        
        [JsonPropertyName("order")]
        public PosOrderDto? Order { get; set; }
        
        [JsonPropertyName("tip")]
        public OrderTipDto? Tip { get; set; }
        
        [JsonPropertyName("sessionId")] 
        public string? SessionId { get; set; }   
    }
