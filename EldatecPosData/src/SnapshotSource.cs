/*
 * Sources that triggered a snapshot, serialized by name, with Unknown as 0.
 */
using System.Text.Json.Serialization;

namespace Eldatec.Pos.Data;

[JsonConverter(typeof(JsonStringEnumConverter))]
public enum SnapshotSource
{
    Unknown = 0,
    ManualSync = 1,
    Webhook = 2,
    DailySync = 3
}
