/*
 * Lists snapshot request sources, serialized to JSON by name; Unknown is the zero default.
 */
using System.Text.Json.Serialization;

namespace Eldatec.Pos.Service.Client.Models;

[JsonConverter(typeof(JsonStringEnumConverter))]
public enum SnapshotSource
{
    Unknown,
    ManualSync,
    Webhook,
    DailySync
}
