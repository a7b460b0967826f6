/*
 * Mutable container for a whole menu: categories, real and virtual menu items and modifier groups,
 * modifier codes, and a mapping from one id string to several.
 */
using System.Collections.Generic;

namespace Eldatec.MenuTransformEngine;

public class MenuDomainModel
{
    public List<MenuCategoryDomainModel> Categories = new();
    public List<MenuItemDomainModel> MenuItems = new();
    public List<ModifierGroupDomainModel> ModifierGroups = new();
    public List<MenuItemDomainModel> VirtualMenuItems = new();
    public List<ModifierGroupDomainModel> VirtualModifierGroups = new();
    public Dictionary<string, List<string>> EightySixMenuItemMapping = new();
    public List<ModifierCode> ModifierCodes = new();
}
