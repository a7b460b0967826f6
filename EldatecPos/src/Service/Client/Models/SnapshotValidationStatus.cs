/*
 * Validation outcomes, serialized by name; Unknown is last, so the zero default is Success.
 */
using System.Text.Json.Serialization;

namespace Eldatec.Pos.Service.Client.Models;

[JsonConverter(typeof(JsonStringEnumConverter))]
public enum SnapshotValidationStatus
{
    Success,
    Warning,
    Error,
    Unknown
}
