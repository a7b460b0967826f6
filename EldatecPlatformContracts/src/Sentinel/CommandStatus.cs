using System.Text.Json.Serialization;

namespace Eldatec.Platform.Contracts.Sentinel;

/// <summary>
/// Lifecycle state of a device command issued by SP to a device.
/// The API uses this to drive dead-letter and retry decisions.
/// </summary>
/// <remarks>
/// Serialized as the JSON string name (not the underlying integer) so the
/// wire payload self-describes the value without cross-referencing the enum.
/// </remarks>
[JsonConverter(typeof(JsonStringEnumConverter))]
public enum CommandStatus
{
    /// <summary>Command has been created and is waiting to be claimed by a device.</summary>
    Pending,

    /// <summary>A device has claimed the command and is processing it.</summary>
    Claimed,

    /// <summary>The device successfully processed the command.</summary>
    Completed,

    /// <summary>The device attempted the command but it failed.</summary>
    Failed,

    /// <summary>The command's expiry time elapsed before a device claimed it.</summary>
    Expired
}
