/*
 * Handle for one category id that reads the category from the shared MenuContext on every call and
 * resolves its menu item ids, in order, into menu item models.
 */
namespace Eldatec.MenuTransformEngine;

public class MenuCategory : MenuContextModel
{
    private readonly string _categoryId;

    public MenuCategory(MenuContext menuContext, string categoryId) : base(menuContext)
    {
        _categoryId = categoryId;
    }

    public string GetName()
    {
        // An unknown id makes Find return null, so this throws NullReferenceException.
        return GetMenuContext()._menu.Categories.Find(x => x.Id == _categoryId).Name;
    }

    public List<MenuItemDomainModel> GetMenuItems()
    {
        var categoryObject = GetMenuContext().GetCategoryObjectForId(_categoryId);

        if (categoryObject == null) throw new Exception("No cateogry found for id"); 

        return categoryObject.MenuItemIds.Select(menuItemId => GetMenuContext().GetMenuObjectForId(menuItemId)).ToList();
    }
}
