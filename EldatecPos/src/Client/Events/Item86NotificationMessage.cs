/*
 * Event message reporting a menu item's stock state and classification, with optional entity type,
 * failure type and source order.
 */
using Eldatec.Pos.Data;

namespace Eldatec.Pos.Client.Events;

public record Item86NotificationMessage : PosServiceEventMessage
{
    public string MenuItemId { get; set; }

    public bool IsOutOfStock { get; set; }

    public Item86Classification Classification { get; set; }

    public Item86EntityType? EntityType { get; set; }

    public Item86FailureType? FailureType { get; set; }

    public string? SourceOrderId { get; set; }

}
