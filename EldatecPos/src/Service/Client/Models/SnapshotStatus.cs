/*
 * Lists snapshot states, two of them success variants, serialized to JSON by member name.
 */
using System.Text.Json.Serialization;

namespace Eldatec.Pos.Service.Client.Models;

[JsonConverter(typeof(JsonStringEnumConverter))]
public enum SnapshotStatus
{
    Unknown,
    Queued,
    Running,
    Success,
    Failed,
    ManuallyCancelled,
    SuccessWithNoChanges
}
