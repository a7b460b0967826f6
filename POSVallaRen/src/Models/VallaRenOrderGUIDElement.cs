using POS.VallaRen.Models;

namespace Pos.VallaRen.Core.Models;

/// <summary>
/// The ORDERGUID element: the ticket GUID of the order asked for.
/// </summary>
public class VallaRenOrderGUIDElement : ISusMessageElement
{
    public string? TicketGUID { get; set; }
    public string Format()
    {
        return "!ORDERGUID|" + TicketGUID;
    }
}
