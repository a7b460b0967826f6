/*
 * Modifier group behaviours, serialized by name; None is 0 and Negative is 1.
 */
using System.Text.Json.Serialization;

namespace Eldatec.Pos.Data;

[JsonConverter(typeof(JsonStringEnumConverter))]
public enum ModifierGroupBehaviorDto
{
    ModifierGroupBehaviorNone = 0,
    ModifierGroupBehaviorNegative = 1
}
