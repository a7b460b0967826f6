/*
 * Builds two requests: GetOrder, from a caller-supplied header and order GUID element, and
 * GetOpenOrdersList, whose header is always version 1.0 with the given unit.
 */
using POS.VallaRen.Services;
using Pos.VallaRen.Core.Models;

namespace POS.VallaRen.Models;
public class VallaRenGetOrder : ISusMessage
{
    public VallaRenHeaderElement Header { get; set; }
    public VallaRenOrderGUIDElement Order { get; set; }
    public string GetMessage()
    {
        var headerStr = Header.Format();
        var orderStr = Order.Format();


        return $"MSGTYPE|GetOrder{headerStr}|{orderStr}|!\nEND\n";
    }
}  

public class VallaRenGetOpenOrder : ISusMessage
{
    public string UnitId { get; set; }

    public VallaRenGetOpenOrder(string UnitId)
    {
        this.UnitId = UnitId;
    }

    public string GetMessage()
    {
        var headerStr = new VallaRenHeaderElement { Version = "1.0", UnitId = UnitId }.Format();
        // The header is followed by a pipe and the closing !, newline, END, newline.
        return "MSGTYPE|GetOpenOrdersList" + headerStr + "|" + "!\nEND\n";
    }
}
