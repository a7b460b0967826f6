using POS.VallaRen.Models;
using POS.VallaRen.Services;

namespace Pos.VallaRen.Core.Models;

/// <summary>
/// The ORDERSTATUS element: ticket GUID, new status, CSR and time (HHmm), in that order.
/// </summary>
public class VallaRenUpdateOrderStatusElement : ISusMessageElement
{
    public string? TicketGUID { get; set; }
    public string? Status { get; set; }
    public string? CSR { get; set; }
    public string? Time { get; set; }
    public string Format()
    {
        var orderStatusElement = new SusMessageElementBuilder()
            .AddField(nameof(TicketGUID), TicketGUID)
            .AddField(nameof(Status), Status)
            .AddField(nameof(CSR), CSR)
            .AddField(nameof(Time), Time);
        return "!ORDERSTATUS|" + orderStatusElement.Build();
    }
}
