/*
 * Holds per-domain attribute sets for a menu item, with one property each for pizza, play card and
 * mobile data.
 */
namespace Eldatec.Pos.Data
{
    public class MenuItemDomainSpecificAttributesDto
    {
        public MenuItemPizzaSpecificAttributesDto PizzaAttributes { get; set; }

        public MenuItemPlayCardSpecificAttributesDto PlayCardAttributes { get; set; }

        public MenuItemMobileSpecificAttributesDto MobileAttributes { get; set; }
    }
}
