/*
 * Menu tree node: one base record with its available sizes.
 */
namespace POS.VallaRen.Models;

public class SusBaseOption
{
    public VallaRenBaseRecord? BaseRecord { get; set; }
    public List<SusSizeOption> Sizes { get; set; } = new List<SusSizeOption>();
}
