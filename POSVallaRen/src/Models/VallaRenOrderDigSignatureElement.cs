/*
 * Renders the digital signature element as !DIGSIGNATURE| followed by the builder's output for
 * Checksum, Time and Date, in that order, each named after its property.
 */
using POS.VallaRen.Services;

namespace POS.VallaRen.Models;

public class VallaRenOrderDigSignatureElement : ISusMessageElement
{
    public string? Checksum { get; set; }
    public string? Time { get; set; }
    public string? Date { get; set; }
    public string Format()
    {
        var digSignatureElement = new SusMessageElementBuilder()
            .AddField(nameof(Checksum), Checksum)
            .AddField(nameof(Time), Time)
            .AddField(nameof(Date), Date);
        return "!DIGSIGNATURE|" + digSignatureElement.Build();
    }
}
