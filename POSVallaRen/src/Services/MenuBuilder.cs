/*
 * Gathers menu protobuf messages into Id-keyed dictionaries through the Add methods, then Build
 * copies the gathered values into one new PosCatalog. Build can run any number of times, and each
 * call reflects the dictionaries at that moment.
 */
using Pos.Sdk.Protos;

namespace POS.VallaRen.Services;

public class MenuBuilder
{
    public Dictionary<string, MenuCategory> posMenuCategories = new ();
    public Dictionary<string, MenuItem> posMenuItems = new ();
    public Dictionary<string, ModifierGroup> posModifierGroups = new ();
    public Dictionary<string, MenuCombo> posMenuCombos = new ();
    public Dictionary<string, MenuComboComponent> posComboComponents = new();
    public Dictionary<string, ModifierCode> posModifierCodes = new();

    public PosCatalog Build()
    {
        // Collection initializers append each dictionary's values to the catalog's repeated
        // fields, so later Add calls don't grow a catalog already built.
        return new PosCatalog()
        {
            Categories = { posMenuCategories.Values },
            ModifierGroups = { posModifierGroups.Values },
            MenuItems = { posMenuItems.Values},
            Combos = { posMenuCombos.Values },
            ComboComponents = { posComboComponents.Values },
            ModifierCodes = { posModifierCodes.Values }
        };
    }

    public void AddCategory(MenuCategory category)
    {
        // Dictionary.Add throws ArgumentException on a duplicate Id, as do the combo, component
        // and modifier code methods.
        this.posMenuCategories.Add(category.Id, category);
    }

    public void AddItem(MenuItem item)
    {
        // TryAdd keeps the first item for an Id and silently ignores later ones, as
        // AddModifierGroup does.
        this.posMenuItems.TryAdd(item.Id,item);
    }

    public void AddModifierGroup(ModifierGroup modifierGroup)
    {
        this.posModifierGroups.TryAdd(modifierGroup.Id, modifierGroup);
    }

    public void AddCombo(MenuCombo combo)
    {
        this.posMenuCombos.Add(combo.Id, combo);
    }
    
    public void AddComboComponent(MenuComboComponent combo) {
        this.posComboComponents.Add(combo.Id, combo);
    }
    
    public void AddModifierCode(ModifierCode modifierCode) {
        this.posModifierCodes.Add(modifierCode.Id, modifierCode);
    }
}
