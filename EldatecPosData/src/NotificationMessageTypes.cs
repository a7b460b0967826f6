/*
 * String constants that tag notification messages: new snapshots, item 86 updates, async payment
 * success and failure, and order status.
 */
namespace Eldatec.Pos.Data;

public static class NotificationMessageTypes
{
    public const string NewSnapshot = "new_snapshot";
    public const string Item86 = "item_86";
    public const string AsyncOrderPaySuccess = "async_order_pay_success";
    public const string AsyncOrderPayFailure = "async_order_pay_failure";
    public const string OrderStatus = "order_status";
}
