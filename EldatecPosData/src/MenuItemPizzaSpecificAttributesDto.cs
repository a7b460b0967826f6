/*
 * Holds the pizza coverage type for a menu item.
 */
namespace Eldatec.Pos.Data
{
    public class MenuItemPizzaSpecificAttributesDto
    {
        public MenuItemPizzaCoverageType CoverageType { get; set; }
    }
}
