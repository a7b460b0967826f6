/*
 * Menu tree leaf: a topping record, its add-on and topping price records, and an integer price.
 */
namespace POS.VallaRen.Models;

public class SusToppingOption
{
    public VallaRenToppRecord? ToppingRecord { get; set; }
    public VallaRenMPRCRecord? AddonPrice { get; set; }
    public VallaRenMPRCRecord? ToppingPrice { get; set; }
    public int Price { get; set; }
}
