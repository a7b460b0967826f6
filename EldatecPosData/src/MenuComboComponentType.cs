/*
 * Roles of a combo component, main or side, serialized by name.
 */
using System.Text.Json.Serialization;

namespace Eldatec.Pos.Data;

[JsonConverter(typeof(JsonStringEnumConverter))]
public enum MenuComboComponentType
{
    Main,
    Side
}
