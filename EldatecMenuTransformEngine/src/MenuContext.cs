/*
 * Indexes a menu's categories, items and modifier groups by id when it is built, and hands out
 * wrapper objects bound to itself. It also collects the virtual items, virtual groups and 86
 * mappings that rule actions add. The indexes are built once, so later changes to the menu lists
 * are not reflected in them.
 */
namespace Eldatec.MenuTransformEngine
{
    public class MenuContext
    {
        public readonly MenuDomainModel _menu;
        private readonly Dictionary<string, MenuCategoryDomainModel> categoryById;
        private readonly Dictionary<string, MenuItemDomainModel> menuItemById;
        private readonly Dictionary<string, ModifierGroupDomainModel> modifierGroupsById;
        public Dictionary<string, ModifierGroupDomainModel> dynamicModifierGroupsById;
        public Dictionary<string, MenuItemDomainModel> dynamicMenuItemsById;
        public Dictionary<string, List<string>> eightySixMenuItemMapping;

        public MenuContext(MenuDomainModel menu)
        {
            _menu = menu;
            // ToDictionary throws when two entries share an Id.
            categoryById = menu.Categories.ToDictionary(g => g.Id, g => g);
            menuItemById = menu.MenuItems.ToDictionary(g => g.Id, g => g);
            modifierGroupsById = menu.ModifierGroups.ToDictionary(g => g.Id, g => g);

            dynamicModifierGroupsById = new Dictionary<string, ModifierGroupDomainModel>();
            dynamicMenuItemsById = new Dictionary<string, MenuItemDomainModel>();

            eightySixMenuItemMapping = new Dictionary<string, List<string>>();
        }

        public MenuCategory GetCategory(string categoryId)
        {
            return new MenuCategory(this, categoryId);
        }

        public MenuItem GetMenuItem(string menuItemId)
        {
            return new MenuItem(this, menuItemId);
        }

        public ModifierGroup GetModifierGroup(string menuGroupId)
        {
            return new ModifierGroup(this, menuGroupId);
        }

        /// <summary>
        /// Searches the live category list rather than an index, and returns null when nothing
        /// matches.
        /// </summary>
        public MenuCategoryDomainModel GetCategoryObjectForId(string categoryId)
        {
            return _menu.Categories.Find(x => x.Id == categoryId);
        }

        /// <summary>
        /// Throws KeyNotFoundException for an unknown id, unlike the modifier group lookup below,
        /// which returns null.
        /// </summary>
        public MenuItemDomainModel GetMenuObjectForId(string menuItemId)
        {
            return menuItemById[menuItemId];
        }

        public ModifierGroupDomainModel GetModifierGroupObjectForId(string menuItemId)
        {
            if (!modifierGroupsById.ContainsKey(menuItemId))
            {
                return null;
            }
            return modifierGroupsById[menuItemId];
        }

        /// <summary>
        /// An unknown group id throws; a group with no matching modifier returns null, and with
        /// several matches the first one wins.
        /// </summary>
        public ModifierDomainModel GetModifierObjectForId(string modifierGroupId, string menuItemId)
        {
            return modifierGroupsById[modifierGroupId].Modifiers.Find(x => x.MenuItemId == menuItemId);
        }

        public List<ModifierGroupDomainModel> GetModifierGroupsByTag(string tag)
        {
            // Searches only the groups added by rules, not the original ones; a null Tags list
            // counts as no match.
            return dynamicModifierGroupsById.Values.Where(mg => mg.Tags?.Contains(tag) ?? false ).ToList();
        }

        public List<MenuItemDomainModel> GetMenuItemsByTag(string tag)
        {
            return dynamicMenuItemsById.Values.Where(mg => mg.Tags?.Contains(tag) ?? false).ToList();
        }

        public void AddModifierGroup(ModifierGroupDomainModel modifierGroupModel)
        {
            // The first group added under an id is kept, and later ones with the same id are
            // ignored.
            if (dynamicModifierGroupsById.ContainsKey(modifierGroupModel.Id))
            {
                return;
            }

            dynamicModifierGroupsById.Add(modifierGroupModel.Id, modifierGroupModel);
        }

        public void AddMenuItem(MenuItemDomainModel menuItemModel)
        {
            if (dynamicMenuItemsById.ContainsKey(menuItemModel.Id))
            {
                return;
            }

            dynamicMenuItemsById.Add(menuItemModel.Id, menuItemModel);
        }

        /// <summary>
        /// One actual item can map to many virtual ids, and repeats are not removed: two calls with
        /// ("a","v1") give ["v1","v1"].
        /// </summary>
        public void AddEightySixMenuItemMapping(string ActualMenuItemId, string VirtualMenuItemId)
        {
            if (!eightySixMenuItemMapping.ContainsKey(ActualMenuItemId))
            {
                eightySixMenuItemMapping.Add(ActualMenuItemId, new List<string>());
            }

            eightySixMenuItemMapping[ActualMenuItemId].Add(VirtualMenuItemId);
        }
    }
}
