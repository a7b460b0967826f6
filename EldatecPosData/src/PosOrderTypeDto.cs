/*
 * An order type with an id, a display name and availability times. Availability starts as an empty
 * object rather than null.
 */
using System.Text.Json.Serialization;

namespace Eldatec.Pos.Data;

public class PosOrderTypeDto
{
    [JsonPropertyName("id")] 
    public string? Id { get; set; }
    
    [JsonPropertyName("displayName")] 
    public string? DisplayName { get; set; }
    
    [JsonPropertyName("availability")]
    public AvailableTimesDto Availability { get; set; } = new AvailableTimesDto();
    
}
