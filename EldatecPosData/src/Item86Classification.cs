/*
 * Sources of an item 86 record, serialized to JSON by name.
 */
using System.Text.Json.Serialization;

namespace Eldatec.Pos.Data;

[JsonConverter(typeof(JsonStringEnumConverter))]
public enum Item86Classification
{
    PosSync,
    Manual,
    EventBased
}
