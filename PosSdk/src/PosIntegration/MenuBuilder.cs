/*
 * Assembles a PosCatalog in memory from flat calls: categories, menu items and modifier groups are
 * kept in dictionaries keyed by id, and prices go into per-book price tables. The link methods and
 * AddModifier look up their target by id and silently do nothing when it is not there, so the
 * target must be added first. BuildMenu copies the current categories, items and groups into a new
 * catalog; prices stay in the builder and are read back through GetItemPrice.
 */
using Pos.Sdk.Protos;

namespace Pos.Sdk.PosIntegration;

public class MenuBuilder
{
    private readonly PosCatalog menu;

    private readonly Dictionary<string, MenuCategory> categories;
    private readonly Dictionary<string, MenuItem> menuItems;
    private readonly Dictionary<string, ModifierGroup> modifierGroups;
    /// <summary>
    /// A price book is added here by AddItemPrice the first time its id is used.
    /// </summary>
    private readonly Dictionary<string, PriceBook> pricebooks;

    public MenuBuilder()
    {
        categories = new Dictionary<string, MenuCategory>();
        menuItems = new Dictionary<string, MenuItem>();
        modifierGroups = new Dictionary<string, ModifierGroup>();
        pricebooks = new Dictionary<string, PriceBook>();
        menu = new PosCatalog();
    }
    
    /// <summary>
    /// Null is checked first because ContainsKey throws on a null key; an unknown id also gives
    /// null.
    /// </summary>
    public MenuCategory? GetCategory(string categoryId)
    {
        if (categoryId == null)
            return null;
        if (!categories.ContainsKey(categoryId))
            return null;
        return categories[categoryId];
    }

    public MenuItem? GetMenuItem(string itemId)
    {
        if (itemId == null)
            return null;
        if (!menuItems.ContainsKey(itemId))
            return null;
        return menuItems[itemId];
    }

    public ModifierGroup? GetModifierGroup(string modifierGroupId)
    {
        if (modifierGroupId == null)
            return null;
        if (!modifierGroups.ContainsKey(modifierGroupId))
            return null;
        return modifierGroups[modifierGroupId];
    }

    /// <summary>
    /// Reads from the builder's modifierGroups dictionary, so
    /// modifiers added through AddModifier are found here.
    /// </summary>
    public Modifier? GetModifier(string modifierGroupId, string modifierId)
    {
        if (modifierId == null)
            return null;
        
        // Gathers the modifiers of every group whose Id matches and keys them by MenuItemId; if
        // two of them share a MenuItemId, ToDictionary throws instead of returning one.
        var modifiers = modifierGroups.Values
            .Where(g => g.Id == modifierGroupId)
            .SelectMany(m => m.Modifiers)
            .ToDictionary(k => k.MenuItemId, v => v);
        if (!modifiers.ContainsKey(modifierId))
            return null;
        return modifiers[modifierId];
    }
    
    public void AddCategory(string id, string name, string? imgUrl = null, IEnumerable<string>? menuItemIds = null)
    {
        // Dictionary.Add throws when a category with the same id already exists.
        categories.Add(id, new MenuCategory { Id = id, Name = name, ImagePath = imgUrl ?? string.Empty, MenuItemIds = { menuItemIds ?? Enumerable.Empty<string>() } });
    }

    public void AddMenuItem(
        string id, 
        string name, 
        int price,
        string priceBookId = "default",
        string? imgUrl = null, 
        string? shortDescription = null,
        string? longDescription = null,
        string? posData = null,
        IEnumerable<string>? modifierGroupIds = null,
        IEnumerable<string>? imageList = null)
    {
        // The price is recorded before the item is stored, so an exception from AddItemPrice
        // leaves no item behind.
        AddItemPrice(id, price, priceBookId);
        menuItems.Add(id, new MenuItem
        {
            Id = id ?? string.Empty,
            Name = name ?? string.Empty,
            ImagePath = imgUrl ?? string.Empty,
            ShortDescription = shortDescription ?? string.Empty,
            LongDescription = longDescription ?? string.Empty,
            PosData = posData ?? string.Empty,
            ModifierGroupIds = { modifierGroupIds ?? Enumerable.Empty<string>() },
            ImageList = { imageList ?? Enumerable.Empty<string>() },
        });
    }

    public void AddModifierGroup(
        string id, 
        string name, 
        bool isRequred = false, 
        int minSelectionCount = 0,
        int maxSelectionCount = 0,
        IEnumerable<Modifier>? modifiers = null)
    {
        modifierGroups.Add(id, new ModifierGroup
        {
            Id = id ?? string.Empty,
            Name = name ?? string.Empty,
            MaxSelectionCount = maxSelectionCount,
            MinSelectionCount = isRequred && minSelectionCount == 0 ? 1 : minSelectionCount,
            Modifiers = { modifiers ?? Enumerable.Empty<Modifier>() },
        });
    }

    public  void AddModifier(
        string modifierGroupId, 
        string menuItemId, 
        int price, 
        int maxQuantity, 
        string priceBookId = "default")
    {
        // An unknown group id makes this return without adding the modifier or its price.
        var modifierGroup = GetModifierGroup(modifierGroupId);
        if (modifierGroup == null) 
            return;
        // The modifier refers to a menu item by id with an increment step of 0; its price is
        // stored under that menu item id, the same key AddMenuItem uses.
        modifierGroup.Modifiers.Add(new Modifier
        {
            IncrementStep = 0,
            MaxQuantity = maxQuantity,
            MenuItemId = menuItemId
        });
        AddItemPrice(menuItemId, price, priceBookId);
    }
    
    public void AddItemPrice(string menuId, int price, string priceBookId = "default")
    {
        if (!pricebooks.ContainsKey(priceBookId))
            pricebooks[priceBookId] = new PriceBook();
        pricebooks[priceBookId].ItemPrices.Add(menuId, price);
    }
    
    public double GetItemPrice(string itemId, string priceBookId = "default")
    {
        // A missing price book gives null through the conditional access, which is returned as 0;
        // a stored int price comes back widened to double.
        var price = pricebooks.GetValueOrDefault(priceBookId)?.ItemPrices[itemId];
        if (!price.HasValue)
            return 0;
        return price.Value;
    }

    public void AddCategoryMenuItemLink(string categoryId, string menuItemId)
    {
        var category = GetCategory(categoryId);
        if (category == null)
            return;
        // Ids are appended without a duplicate check, so linking the same item twice lists it
        // twice.
        category.MenuItemIds.Add(menuItemId);
    }

    public void AddMenuItemModifierGroupLink(string menuItemId, string modifierGroupId)
    {
        var menuItem = GetMenuItem(menuItemId);
        if (menuItem == null)
            return;
        menuItem.ModifierGroupIds.Add(modifierGroupId);
    }

    public PosCatalog BuildMenu()
    {
        // Builds a new catalog from the dictionaries' current values each time, so it can be
        // called again after further changes.
        return new PosCatalog
        {
            Categories = { categories.Select(x => x.Value) },
            MenuItems = {  menuItems.Select(x => x.Value) },
            ModifierGroups = { modifierGroups.Select(x => x.Value) }
        };
    }
}
