using System.Collections.Generic;

namespace Eldatec.Pos.Data
{
    /// <summary>
    /// Top level menu, containing category tree of the goods in the pos.
    /// </summary>
    public class GetMenuReplyDto
    {
        /// <summary>
        /// Created on construction, so a new reply always carries a menu object, even an empty one.
        /// </summary>
        public PosMenuDto Menu { get; set; } = new PosMenuDto();
    }

    /// <summary>
    /// Entities are kept in flat lists and linked by ID rather than nested, so each record appears
    /// once even when many parents refer to it.
    /// </summary>
    public class PosMenuDto
    {
        /// <summary>
        /// A list of distinct categories that reference the root menu categories.
        /// For first time load, the client will use this list of object references to render the menu tree.
        /// Dynamic client caching / validation schemes (eg incremental updates) may be used for further loads.
        /// </summary>
        public List<MenuDto> Menus { get; set; } = new List<MenuDto>();

        /// <summary>
        /// A list of distinct categories that reference the menuItems in each category.
        /// </summary>
        public List<MenuCategoryDto> Categories { get; set; } = new List<MenuCategoryDto>();

        /// <summary>
        /// List of distinct menu items that are referenced by categories above.
        /// </summary>
        public List<MenuItemDto> MenuItems { get; set; } = new List<MenuItemDto>();

        /// <summary>
        /// A list of modifier groups referenced by menu items.
        /// </summary>
        public List<ModifierGroupDto> ModifierGroups { get; set; } = new List<ModifierGroupDto>();

        /// <summary>
        /// All Price Books for this property, which contains MenuItem prices
        /// and record item availability for a block of time.
        /// </summary>
        public List<PriceBookDto> PriceBooks { get; set; } = new List<PriceBookDto>();

        /// <summary>
        /// General modifier codes that could be featured on ModifierItems
        /// </summary>
        public List<ModifierCodeDto> ModifierCodes { get; set; } = new List<ModifierCodeDto>();

        /// <summary>
        /// All combo families that are referened by combos.
        /// </summary>
        public List<MenuComboFamilyDto> ComboFamilies { get; set; } = new List<MenuComboFamilyDto>();

        /// <summary>
        /// All combos that are referenced by the menus, category items and price books.
        /// </summary>
        public List<MenuComboDto> Combos { get; set; } = new List<MenuComboDto>();

        /// <summary>
        /// All combo components for some or all combos.
        /// </summary>
        public List<MenuComboComponentDto> ComboComponents { get; set; } = new List<MenuComboComponentDto>();

        /// <summary>
        /// Configuration of upsell settings for the integration.
        /// </summary>
        public UpsellConfigurationDto UpsellConfiguration { get; set; } = new UpsellConfigurationDto();

        /// <summary>
        /// A list of tags for the menu items
        /// </summary>
        public List<MenuTagDto> Tags { get; set; } = new List<MenuTagDto>();
    }
}
