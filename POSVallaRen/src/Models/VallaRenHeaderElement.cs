/*
 * Renders the message header as !HEADER|Version|UnitId|, with null values left empty.
 */
using Pos.VallaRen.Core.Models;

namespace POS.VallaRen.Models;
public class VallaRenHeaderElement : ISusMessageElement
{
    public string? Version { get; set; }
    public string? UnitId { get; set; }
    public string Format()
    {
        return $"!HEADER|{Version}|{UnitId}|";
    }
}
