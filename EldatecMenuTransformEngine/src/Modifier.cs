/*
 * Handle for one modifier, keyed by its group id and menu item id, that reads the modifier and its
 * menu item from the shared MenuContext.
 */
namespace Eldatec.MenuTransformEngine;

public class Modifier : MenuContextModel
{
    private readonly string _modifierGroupId;
    private readonly string _menuItemId;

    public Modifier(MenuContext menuContext, string modifierGroupId, string menuItemId) : base(menuContext)
    {
        _menuItemId = menuItemId;
        _modifierGroupId = modifierGroupId;
    }

    public MenuItemDomainModel GetMenuItem()
    {
        return GetMenuContext().GetMenuItem(_menuItemId).GetDomainModel();
    }

    public ModifierDomainModel GetDomainModel()
    {
        return GetMenuContext().GetModifierObjectForId(_modifierGroupId, _menuItemId);
    }

    public string GetId()
    {
        // The parts are joined with no separator; for example, group g1 and item i2 give mgig1i2.
        return "mgi" + _modifierGroupId + _menuItemId;
    }
}
