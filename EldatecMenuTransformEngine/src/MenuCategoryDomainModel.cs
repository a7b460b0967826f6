/*
 * Plain data for one category: its id, its display text and the ids of its menu items.
 */
using System.Collections.Generic;

namespace Eldatec.MenuTransformEngine;

public class MenuCategoryDomainModel
{
    public string Id { get; set; }
    public string Name { get; set; }
    public string Description { get; set; }
    public List<string> MenuItemIds { get; set; }
}
