/*
 * Handle for one modifier group id that reads the group from the shared MenuContext on every call
 * and builds Modifier handles for its entries.
 */
namespace Eldatec.MenuTransformEngine;

public class ModifierGroup : MenuContextModel
{
    private readonly string _modifierGroupId;

    public ModifierGroup(MenuContext menuContext, string modifierGroupId) : base(menuContext)
    {
        _modifierGroupId = modifierGroupId;
    }

    public ModifierGroupDomainModel GetDomainModel()
    {
        return GetMenuContext().GetModifierGroupObjectForId(_modifierGroupId);
    }

    public string GetId()
    {
        return GetDomainModel().Id;
    }

    public bool DoesNameInclude(string str)
    {
        // A group missing from the context counts as not matching instead of throwing.
        return GetDomainModel()?.Name.Contains(str) ?? false;
    }

    public List<Modifier> GetModifiers()
    {
        // Yields an empty list when the group is missing. Each Modifier keeps this group id
        // together with the entry's menu item id.
        return GetDomainModel()?.Modifiers.Select(m => new Modifier(GetMenuContext(), _modifierGroupId, m.MenuItemId))
            .ToList() ?? new List<Modifier>();
    }

    public Modifier FindModifierWithNameIncluding(string str)
    {
        var modifierGroupObject = GetMenuContext().GetModifierGroupObjectForId(_modifierGroupId);

        if (modifierGroupObject == null) throw new Exception("No modifier group for id");

        var matchedModifier = modifierGroupObject.Modifiers.FirstOrDefault(modifier =>
            GetMenuContext().GetMenuObjectForId(modifier.MenuItemId)?.Name.Contains(str) ?? false);

        if (matchedModifier == null) return null;

        return new Modifier(GetMenuContext(), _modifierGroupId, matchedModifier.MenuItemId);
    }
}
