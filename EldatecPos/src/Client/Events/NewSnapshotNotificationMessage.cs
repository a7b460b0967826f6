/*
 * Event message naming a snapshot group and the snapshot types it includes.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;
using Eldatec.Pos.Data;

namespace Eldatec.Pos.Client.Events;

public record NewSnapshotNotificationMessage : PosServiceEventMessage
{
    public string PosSnapshotGroupId { get; set; }
    /// <summary>
    /// Starts as an empty list rather than null when not set.
    /// </summary>
    public List<PosSnapshotType> SnapshotTypes { get; set; } = new();
}
