/*
 * Event message carrying an order's status; location, order and status may each be null.
 */
namespace Eldatec.Pos.Client.Events;

public record OrderStatusNotificationMessage : PosServiceEventMessage
{
    public string? LocationId { get; set; }
    public string? OrderId { get; set; }
    public string? OrderStatus { get; set; }
}
