/*
 * Kinds of entity an item 86 record targets, serialized to JSON by name.
 */
using System.Text.Json.Serialization;

namespace Eldatec.Pos.Data;

[JsonConverter(typeof(JsonStringEnumConverter))]
public enum Item86EntityType
{
    Item,
    Modifier,
    Combo
}
