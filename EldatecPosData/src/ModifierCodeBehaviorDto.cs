/*
 * Behaviours of a modifier code, serialized by name, with None as 0.
 */
using System.Text.Json.Serialization;

namespace Eldatec.Pos.Data;

[JsonConverter(typeof(JsonStringEnumConverter))]
public enum ModifierCodeBehaviorDto
{
    None = 0,
    Negative = 1,
    Extra = 2,
    Add = 3
}
