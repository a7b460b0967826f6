/*
 * Domain-specific attributes of a modifier group. Only pizza attributes are defined, and they stay
 * null when absent.
 */
using System.Text.Json.Serialization;

namespace Eldatec.Pos.Data;

public class ModifierGroupDomainSpecificAttributesDto
{
    [JsonPropertyName("pizzaAttributes")]
    public ModifierGroupPizzaSpecificAttributesDto? PizzaAttributes { get; set; }
}
