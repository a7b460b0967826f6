/*
 * Stages at which an item 86 failure occurs, serialized by name.
 */
using System.Text.Json.Serialization;

namespace Eldatec.Pos.Data;

[JsonConverter(typeof(JsonStringEnumConverter))]
public enum Item86FailureType
{
    Validate,
    Submit
}
