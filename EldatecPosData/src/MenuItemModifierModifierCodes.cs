/*
 * Links one modifier group and one modifier menu item to a list of modifier code ids.
 */
using System.Collections.Generic;

namespace Eldatec.Pos.Data;

public record MenuItemModifierModifierCodes
{
    public string ModifierGroupId { get; set; }
    public string ModifierMenuItemId { get; set; }
    public List<string> ModifierCodeIds { get; set; }
}
