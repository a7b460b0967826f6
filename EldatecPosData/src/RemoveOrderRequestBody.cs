/*
 * Record carrying the session, order and device identifiers for removing an order.
 */
namespace Eldatec.Pos.Data;

public record RemoveOrderRequestBody
{
    public string SessionId { get; set; }
    public string OrderId { get; set; }
    public string DeviceId { get; set; }
    public string DeviceName { get; set; }
}
