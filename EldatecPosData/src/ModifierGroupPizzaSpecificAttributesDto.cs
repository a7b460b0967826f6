/*
 * Pizza-specific attributes of a modifier group, holding one type value.
 */
using System.Text.Json.Serialization;

namespace Eldatec.Pos.Data;

public class ModifierGroupPizzaSpecificAttributesDto
{
    [JsonPropertyName("type")]
    public ModifierGroupPizzaSpecificType Type { get; set; } = default!;
}
