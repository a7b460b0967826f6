/*
 * Pairs an entity id with a prompt string. Both start empty rather than null.
 */
using System.Text.Json.Serialization;

namespace Eldatec.Pos.Data;

public class MenuMappingEntity
{
    [JsonPropertyName("entityId")]
    public string EntityId { get; set; } = string.Empty;
    [JsonPropertyName("prompt")]
    public string Prompt { get; set; } = string.Empty;
}
