/*
 * Builds the GetSingleOrderDetail request text for one unit and one ticket, with a header fixed at
 * version 1.0. For example, unit U1 and ticket G1 give
 * MSGTYPE|GetSingleOrderDetail!HEADER|1.0|U1||!ORDERGUID|G1|! followed by newline, END, newline.
 */
using POS.VallaRen.Services;
using Pos.VallaRen.Core.Models;

namespace POS.VallaRen.Models;

public class VallaRenGetSingleOrderDetail : ISusMessage
{
    public string UnitId { get; set; }
    public string TicketGUID { get; set; }

    public VallaRenGetSingleOrderDetail(string UnitId, string ticketGUID)
    {
        this.UnitId = UnitId;
        TicketGUID = ticketGUID;
    }

    public string GetMessage()
    {
        var headerStr = new VallaRenHeaderElement { Version = "1.0", UnitId = UnitId }.Format();
        var orderGUIDStr = "!ORDERGUID|" + TicketGUID;
        return $"MSGTYPE|GetSingleOrderDetail{headerStr}|{orderGUIDStr}|!\nEND\n";
    }
}
