/*
 * Request to pay for an order, carrying the order, menu, payments, discounts, tip, customer
 * identity and session id. Payments and Discounts start as empty lists, while the other references
 * stay null when absent.
 */
using System.Text.Json.Serialization;

namespace Eldatec.Pos.Data;

public class PayForOrderRequestDto
    {
        /// <summary>
        /// The orderId is a unique identifier for an order in the POS system.
        /// </summary>
        [JsonPropertyName("orderId")] public string? OrderId { get; set; }

        [JsonPropertyName("order")] 
        public PosOrderDto? Order { get; set; }

        /// <summary>
        /// Each entry is an OrderPaymentDto, whose amounts are nullable, unlike those of
        /// OnlineOrderPaymentDto.
        /// </summary>
        [JsonPropertyName("payments")]
        [AssumeDefault("[]")]
        public List<OrderPaymentDto> Payments { get; set; } = new();

        [JsonPropertyName("menu")] 
        public PosMenuDto? Menu { get; set; }

        [JsonPropertyName("discounts")]
        [AssumeDefault("[]")]
        public List<OrderDiscountDto> Discounts { get; set; } = new();

        [JsonPropertyName("tip")] public OrderTipDto? Tip { get; set; }
        
        [JsonPropertyName("identity")] public OrderIdentityDto? Identity { get; set; }
        
        [JsonPropertyName("sessionId")] 
        public string? SessionId { get; set; }
    }
