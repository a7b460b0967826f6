/*
 * Builds the UpdateOrderStatus message from a header and a status element, both of which must be
 * set before GetMessage; their texts are joined by a pipe.
 */
using POS.VallaRen.Services;
using Pos.VallaRen.Core.Models;

namespace POS.VallaRen.Models;
public class VallaRenUpdateOrderStatus : ISusMessage
{
    public VallaRenHeaderElement Header { get; set; }

    public VallaRenUpdateOrderStatusElement OrderStatus { get; set; }
    public string GetMessage()
    {
        var headerStr = Header.Format();
        var orderStr = OrderStatus.Format();


        return $"MSGTYPE|UpdateOrderStatus{headerStr}|{orderStr}|!\nEND\n";
    }
}
