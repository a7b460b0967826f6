/*
 * Request to remove an order, naming the order id and the session id, both nullable.
 */
using System.Text.Json.Serialization;

namespace Eldatec.Pos.Data;

public class RemoveOrderRequestDto
{
    [JsonPropertyName("orderId")] 
    public string? OrderId { get; set; }   
    
    [JsonPropertyName("sessionId")] 
    public string? SessionId { get; set; }
}
