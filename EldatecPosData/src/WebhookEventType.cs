/*
 * Webhook event kinds, with explicit values and Unknown as 0.
 */
namespace Eldatec.Pos.Data;

public enum WebhookEventType
{
    Unknown = 0,
    Order = 1,
    Menu = 2,
    Item86 = 3,
    Payment = 4,
    OrderStatusChanged = 5
}
