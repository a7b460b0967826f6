/*
 * Menu tree root: a product with its base and size choices; both lists start empty, not null.
 */
namespace POS.VallaRen.Models;

public class SusMenuItem
{
    public VallaRenPRODRecord? ProductRecord { get; set; }
    public List<SusBaseOption> Bases { get; set; } = new List<SusBaseOption>();
    public List<SusSizeOption> Sizes { get; set; } = new List<SusSizeOption>();
}
