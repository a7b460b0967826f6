/*
 * Menu tree node for one size: its record, its no-topping price, its toppings and an optional
 * base-and-size price list.
 */
namespace POS.VallaRen.Models;

public class SusSizeOption
{
    public VallaRenSizeRecord? SizeRecord { get; set; }
    public VallaRenMPRCRecord? NoToppingPrice { get; set; }
    public List<SusToppingOption> Toppings { get; set; } = new List<SusToppingOption>();
    public List<VallaRenMPRCRecord>? PricesForBaseAndSize { get; set; }
}
