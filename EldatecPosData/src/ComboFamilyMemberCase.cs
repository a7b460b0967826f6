/*
 * Names the two kinds of combo family member, combo or item, serialized to JSON by name.
 */
using System.Text.Json.Serialization;

namespace Eldatec.Pos.Data;

[JsonConverter(typeof(JsonStringEnumConverter))]
public enum ComboFamilyMemberCase
{
    Combo,
    Item,
}
