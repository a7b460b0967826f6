/*
 * Handle for one menu item id that resolves the item, its modifier groups and the menu items those
 * groups offer through the shared MenuContext on every call. Because nothing is cached, it
 * reflects changes made to the context after the handle was created. Direct lookups of the item
 * throw when the id is unknown, while the search methods return null when no group matches.
 */
namespace Eldatec.MenuTransformEngine;

public class MenuItem : MenuContextModel
{
    private readonly string _menuItemId;

    public MenuItem(MenuContext menuContext, string menuItemId) : base(menuContext)
    {
        _menuItemId = menuItemId;
    }

    public MenuItemDomainModel GetDomainModel()
    {
        var value = GetMenuContext().GetMenuObjectForId(_menuItemId);

        if (value == null) throw new Exception("No menu item found with ID: " + _menuItemId);

        return value;
    }

    public List<ModifierGroup> GetModifierGroups()
    {
        var menuContext = GetMenuContext();

        return GetDomainModel().ModifierGroupIds
            .Select(mgId => new ModifierGroup(menuContext, mgId)).ToList();
    }

    public bool DoesNameInclude(string str)
    {
        // string.Contains is an ordinal, case-sensitive match, so "Burger" does not match
        // "burger".
        return GetDomainModel().Name.Contains(str);
    }

    public ModifierGroup FindModifierGroupWithNameIncluding(string str)
    {
        var menuItemObject = GetMenuContext().GetMenuObjectForId(_menuItemId);

        if (menuItemObject == null) throw new Exception("No menu item for id");

        // Groups are tested in the item's ModifierGroupIds order, and the first match wins.
        var matchedModifierGroup = menuItemObject.ModifierGroupIds.FirstOrDefault(modifierGroupId =>
            GetMenuContext().GetModifierGroup(modifierGroupId).DoesNameInclude(str));

        if (matchedModifierGroup == null) return null;

        return new ModifierGroup(GetMenuContext(), matchedModifierGroup);
    }

    public ModifierGroup FindModifierGroupWithPredicate(Func<ModifierGroup, bool> predicate)
    {
        var menuItemObject = GetMenuContext().GetMenuObjectForId(_menuItemId);

        if (menuItemObject == null) throw new Exception("No menu item for id");

        var matchedModifierGroup = menuItemObject.ModifierGroupIds.FirstOrDefault(modifierGroupId =>
        {
            var modifierGroup = GetMenuContext().GetModifierGroup(modifierGroupId);

            return predicate.Invoke(modifierGroup);
        });

        if (matchedModifierGroup == null) return null;

        return new ModifierGroup(GetMenuContext(), matchedModifierGroup);
    }

    public List<string> GetDirectChildrenMenuItemIds()
    {
        var menuService = GetMenuContext();

        // A missing item or group contributes an empty list instead of throwing. Ids are flattened
        // in group order and then modifier order, with duplicates kept; for example, groups [a,b]
        // and [b,c] give [a,b,b,c].
        return menuService.GetMenuObjectForId(_menuItemId)?
            .ModifierGroupIds
            .SelectMany(modifierGroupId => 
                menuService.GetModifierGroupObjectForId(modifierGroupId)?.Modifiers.Select(modifier => modifier.MenuItemId) 
                ?? new List<string>()).ToList() ?? new List<string>();
    }
}
