/*
 * Converts Simphony menu export records (item masters, definitions, prices, classes, major and
 * family groups) into a PosCatalog of categories, menu items and modifier groups. The constructor
 * indexes every input into dictionaries once, and MapToModel is the only public entry point.
 * MapToModel first builds the three collections and then runs linking steps that change those
 * objects in place. Item classes listed under a condiment index become modifier groups, and their
 * definitions become modifiers. Menu items get modifier group ids from their class's required and
 * allowed condiment indexes, and prices come from a configured menu level and hierarchy, with
 * fallbacks.
 */
using Newtonsoft.Json;
using Pos.Oracle.Simphony.Gen1.Models;
using Pos.Oracle.Simphony.Gen1.ProxyIntegrations;
using Pos.Sdk.Protos;
using System.Collections.Generic;
using System;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;

namespace Pos.Oracle.Simphony.Gen1.Integrations
{
    public class OracleMapper
    {
        private readonly SimphonyIntegrationConfiguration oracleConfig;
        /// <summary>
        /// Keyed by MenuItemMasterID, but it is only ever iterated by value; all lookups against
        /// masters go through ObjectNumber instead.
        /// </summary>
        private readonly Dictionary<string, DbMenuItemMaster> itemMasters;
        /// <summary>
        /// All price rows for one MenuItemDefID, so a definition can have several prices across
        /// menu levels and hierarchies.
        /// </summary>
        private readonly Dictionary<string, List<DbMenuItemPrice>> itemPrices;
        private readonly Dictionary<string, DbMenuItemClass> itemClasses;
        private readonly Dictionary<string, DbMenuItemDefinition> itemDefinitions;
        /// <summary>
        /// Definitions grouped by their MenuItemClassObjNum, so a class with no definitions has no
        /// key here; several methods use that absence to skip the class.
        /// </summary>
        private readonly Dictionary<string, List<DbMenuItemDefinition>> itemDefinitionsGroupedOnClass;
        /// <summary>
        /// Maps each condiment index 1 to 256 to the item classes whose MemberOfCondimentsIndexList
        /// contains that index; one class can appear under several indexes.
        /// </summary>
        private readonly Dictionary<int, List<DbMenuItemClass>> menuItemClassesByMemberOfCondimentIndex;
        private readonly Dictionary<string, DbFamilyGroup> familyGroups;
        private readonly Dictionary<string, DbMajorGroup> majorGroups;
        /// <summary>
        /// Holds the configured ignored condiment group numbers, each plus one, so they can be
        /// compared directly with AllowedCondimentsIndexList entries.
        /// </summary>
        private readonly HashSet<int> ignoredConditmentGroups;

        public OracleMapper(SimphonyIntegrationConfiguration oracleConfig, DbMenuItemMasterRoot itemMasters, DbMenuItemDefinitionRoot itemDefinitions, DbMenuItemPriceRoot itemPrices, DbMenuItemClassRoot itemClasses, DbMajorGroupRoot majorGroups, DbFamilyGroupRoot familyGroups)
        {
            this.oracleConfig = oracleConfig;
            // ToDictionary throws on a duplicate key, so every ObjectNumber, master id, definition
            // id and class number must be unique within its input.
            this.familyGroups = familyGroups.DbFamilyGroups.ToDictionary(g => g.ObjectNumber, g => g);
            this.majorGroups = majorGroups.DbMajorGroups.ToDictionary(g => g.ObjectNumber, g => g);
            this.itemMasters = itemMasters.DbMenuItemMasters.ToDictionary(m => m.MenuItemMasterID, m => m);
            this.itemDefinitions = itemDefinitions.DbMenuItemDefinitions.ToDictionary(c => c.MenuItemDefID);
            this.itemClasses = itemClasses.DbMenuItemClasses.ToDictionary(c => c.ObjectNumber, c => c);
            this.itemPrices = itemPrices.DbMenuItemPrices
                .GroupBy(p => p.MenuItemDefID)
                .ToDictionary(p => p.Key, p => p.ToList());
            this.itemDefinitionsGroupedOnClass = itemDefinitions.DbMenuItemDefinitions
                .GroupBy(d => d.MenuItemClassObjNum,
                         d => d)
                .ToDictionary(d => d.Key,
                              d => d.ToList());
            menuItemClassesByMemberOfCondimentIndex = new Dictionary<int, List<DbMenuItemClass>>();
            // Every index from 1 to 256 is created up front, even when no class uses it, so later
            // lookups by required or allowed index find an empty list instead of failing. A class
            // index outside that range would throw at the Add below.
            for (int idx = 1; idx <= 256; idx++)
            {
                menuItemClassesByMemberOfCondimentIndex.Add(idx, new List<DbMenuItemClass>());
            }
            foreach (var itm in this.itemClasses)
            {
                foreach (var idx in itm.Value.MemberOfCondimentsIndexList)
                {
                    menuItemClassesByMemberOfCondimentIndex[idx].Add(itm.Value);
                }
            }
            // An empty setting gives an empty set. Otherwise each comma-separated number is parsed
            // and shifted up by one, so a setting of "4" ignores allowed index 5. A non-numeric
            // entry makes int.Parse throw.
            var IgnoredConditmentGroups = oracleConfig.IgnoredConditmentGroups != "" ? oracleConfig.IgnoredConditmentGroups.Split(',').Select(i => int.Parse(i) + 1).ToList() : new List<int>();
            this.ignoredConditmentGroups = new HashSet<int>(IgnoredConditmentGroups);
        }

        public PosCatalog MapToModel()
        {
            // Union in mapCategories is lazy, so the ToList call below creates the list whose
            // elements linkCategoriesToMenuItems fills and returns.
            var categories = mapCategories();
            var menuItems = mapMenuItems();
            var mods = mapModGroups();
            categories = linkCategoriesToMenuItems(categories.ToList());
            // Must run after mapModGroups: it looks up each group by class number and adds
            // modifiers to it, and it skips exactly the classes that mapModGroups skipped.
            mods = LinkModsToModgroups(mods);
            // Sets ModifierGroupIds on the mapped menu items and aggregate counts on the modifier
            // groups. Both were created above and are changed in place.
            menuItems = linkModgroupsToMenuItems(menuItems, ref mods);
            return new PosCatalog
            {
                Categories = { categories },
                MenuItems = { menuItems },
                ModifierGroups = { mods },
                PriceBooks = { new List<PriceBook>()} 
            };
        }

        private IEnumerable<MenuCategory> mapCategories()
        {
            // Major groups and family groups both become flat categories, keyed by their object
            // numbers.
            var categories = majorGroups.Select(mg => new MenuCategory
            {
                Name = mg.Value.Name.StringText,
                Id = mg.Key,
            });
            var catFam = familyGroups.Select(fg => new MenuCategory
            {
                Name = fg.Value.Name.StringText,
                Id = fg.Key
            });
            // Union drops categories that the type's equality treats as equal, for example a major
            // group and a family group with the same number and name.
            return categories.Union(catFam);
        }

        private List<MenuItem> mapMenuItems()
        {

            var menuItems = new List<Sdk.Protos.MenuItem>();
            var allZero = "0000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000";
            foreach (var itemMaster in itemMasters.Select(k => k.Value))
            {
                // Uses the first definition found for the master; a master with no definition
                // produces no menu item at all.
                var firstItemDef = itemDefinitions.Where(p => p.Value.MiMasterObjNum == itemMaster.ObjectNumber).Select(k => k.Value).FirstOrDefault();
                if (firstItemDef != null)
                {
                    // IsModifier is false only when the first definition's class exists and its
                    // MemberOfCondiments text equals the allZero constant. A class number with no
                    // matching class therefore yields a modifier.
                    var modFilter = itemClasses.Where(x => x.Key == firstItemDef.MenuItemClassObjNum && x.Value.MemberOfCondiments == allZero).Any();
                    var menuItem = new MenuItem
                    {
                        Id = itemMaster.ObjectNumber,
                        Price = mapDefaultPrice(firstItemDef.MenuItemDefID),
                        Name = itemMaster.Name.StringText,
                        LongDescription = string.Empty,
                        IsModifier = !modFilter,
                    };
                    menuItems.Add(menuItem);
                }
            }
            return menuItems;
        }

        private List<ModifierGroup> mapModGroups()
        {
            var modGroups = new List<ModifierGroup>();
            // Walks indexes 1 to 256 in order. A class listed under several indexes is added once,
            // on its lowest index, because of the alreadyInList check.
            foreach (var index in menuItemClassesByMemberOfCondimentIndex.Select(k => k.Value))
            {
                foreach (var clas in index)
                {
                    var alreadyInList = modGroups.Any(k => k.Id == clas.ObjectNumber);
                    // Classes with no definitions are skipped because they would produce a group
                    // with no modifiers. LinkModsToModgroups relies on this same rule.
                    var ignoreCondimentGroup = !itemDefinitionsGroupedOnClass.ContainsKey(clas.ObjectNumber);
                    if (alreadyInList || ignoreCondimentGroup)
                    {
                        continue;
                    }

                    // All counts start at zero; linkModgroupsToMenuItems later sets the aggregate
                    // counts to 1 for groups that a class requires.
                    var modifierGroup = new ModifierGroup
                    {
                        Id = clas.ObjectNumber,
                        Name = clas.Name.StringText,
                        MinAggregateCount = 0,
                        MaxAggregateCount = 0,
                        MinSelectionCount = 0,
                        MaxSelectionCount = 0,
                        Modifiers = { new List<Pos.Sdk.Protos.Modifier>() },
                    };
                    modGroups.Add(modifierGroup);
                }
            }
            return modGroups;
        }

        /// <summary>
        /// Returns the price in hundredths. For example, a stored "4.50" gives 450, and "4.505"
        /// gives 450.5, which the int cast truncates to 450.
        /// </summary>
        private int mapDefaultPrice(string menuItemDefID)
        {
            var multiplier = 100; // The price is mulitplied by 10^2 to get integer value

            // has no price 
            if (!this.itemPrices.ContainsKey(menuItemDefID))
            {
                return 0;
            }

            var prices = this.itemPrices[menuItemDefID];
            if (prices.Count == 0)
            {
                return 0;
            }

            // try default store with default hierarchy
            var price = mapPrice(prices, oracleConfig.DefaultMenuLevel, oracleConfig.DefaultHierarchyId);

            // try default store without hierarchy (if a default hierarchy was set)
            if (price == null && oracleConfig.DefaultHierarchyId != null)
            {
                price = mapPrice(prices, oracleConfig.DefaultMenuLevel, null);
            }

            // If default store can't be found, just try first available price
            if (price == null)
            {
                // With at least one price row and no filters, mapPrice always finds a row here, so
                // the Value access below cannot see null.
                price = mapPrice(prices, null, null);
            }

            return (int)(price * multiplier)!.Value;
        }

        private decimal? mapPrice(List<DbMenuItemPrice> dbMenuItemPrices, int? menuLevel, int? hierarchyId)
        {
            var priceQuery = dbMenuItemPrices.AsQueryable();
            if (menuLevel != null)
            {
                priceQuery = priceQuery.Where(i => i.MenuLvlIndex == menuLevel.Value.ToString());
            }
            if (hierarchyId != null)
            {
                priceQuery = priceQuery.Where(i => i.HierStrucID == hierarchyId.Value.ToString());
            }

            // Among the matching rows, the lowest numeric menu level wins, and rows whose level is
            // not a number sort as 99. For example, levels "2", "1" and "x" give the row with "1".
            var priceToUse = priceQuery
                .OrderBy(i => StringToInt(i.MenuLvlIndex) ?? 99)
                .FirstOrDefault();

            if (priceToUse == null)
            {
                return null;
            }

            // Parsed with the invariant culture, so the decimal separator is always a dot.
            return decimal.Parse(priceToUse.Price, CultureInfo.InvariantCulture);

        }

        /// <summary>
        /// Returns null rather than throwing on text that is not an integer, so such rows sort last
        /// in mapPrice.
        /// </summary>
        private int? StringToInt(string menuLvlIndex)
        {
            if (int.TryParse(menuLvlIndex, out int val))
            {
                return val;
            }
            return null;

        }

        private IEnumerable<MenuCategory> linkCategoriesToMenuItems(List<MenuCategory> categories)
        {
            foreach (var itm in itemMasters.Select(k => k.Value))
            {
                if (familyGroups.TryGetValue(itm.FamGrpObjNum, out var familyGroup))
                {
                    // Matches on both Id and Name, because family and major group numbers can be
                    // the same and Union may have merged such a pair into one category.
                    foreach (var category in categories.Where(c => c.Id == familyGroup.ObjectNumber && c.Name == familyGroup.Name.StringText))
                    {
                        category.MenuItemIds.Add(itm.ObjectNumber);
                    }
                }
                if (majorGroups.TryGetValue(itm.MajGrpObjNum, out var majorGroup))
                {
                    // The Contains check stops an item from being added twice when its family and
                    // major group ended up as the same category.
                    foreach (var category in categories.Where(c => c.Id == majorGroup.ObjectNumber && c.Name == majorGroup.Name.StringText && !c.MenuItemIds.Contains(itm.ObjectNumber)))
                    {
                        category.MenuItemIds.Add(itm.ObjectNumber);
                    }
                }
            }
            return categories;
        }

        private List<MenuItem> linkModgroupsToMenuItems(List<MenuItem> menuItems, ref List<ModifierGroup> modGroups)
        {
            foreach (var itm in itemMasters.Values)
            {
                foreach (var definition in itemDefinitions
                    .Where(p => p.Value.MiMasterObjNum == itm.ObjectNumber)
                    .Select(p => p.Value))
                {
                    var itemClass = itemClasses.GetValueOrDefault(definition.MenuItemClassObjNum);
                    // Definitions whose class is itself a condiment member are modifiers, not menu
                    // items, so they get no modifier groups.
                    if (itemClass == null || itemClass.MemberOfCondimentsIndexList.Any())
                    {
                        continue;
                    }
                    var requiredModifierGroupIds = new HashSet<int>();

                    foreach (var requiredIndex in itemClass.RequiredCondimentsIndexList)
                    {
                        // items can become mods, so we sort them out by objNum
                        var foundMenuItemClasses = menuItemClassesByMemberOfCondimentIndex[requiredIndex];
                        var modifierGroupIds = foundMenuItemClasses.Select(c => c.ObjectNumber);

                        // This lookup always succeeds here, because mapMenuItems created a menu
                        // item for every master that has at least one definition.
                        var itemClass2 = menuItems.FirstOrDefault(a => a.Id == definition.MiMasterObjNum);
                        foreach (var itemClassIds in modifierGroupIds)
                        {
                            if (!itemClass2.ModifierGroupIds.Contains(itemClassIds))
                            {
                                itemClass2.ModifierGroupIds.Add(itemClassIds);
                            }
                        }
                        // Each group behind a required index gets aggregate min and max set to 1.
                        foreach (var filteredModGroups in modGroups.Where(m => modifierGroupIds.Any(id => m.Id == id)))
                        {
                            if (filteredModGroups.MinSelectionCount != null && filteredModGroups.MinSelectionCount != 0)
                            {
                                continue;
                            }
                            filteredModGroups.MinAggregateCount = 1;
                            filteredModGroups.MaxAggregateCount = 1;
                            filteredModGroups.MinSelectionCount = 0;
                            filteredModGroups.MaxSelectionCount = 0;
                        }
                        // Stores the required condiment index itself, so the allowed loop below
                        // can compare it with the shifted ignored values.
                        requiredModifierGroupIds.Add(requiredIndex);
                    }

                    // further added filter to not even link to ignored condimentgroup unless already linked from required which is a very unlikely collision
                    foreach (var index in itemClass.AllowedCondimentsIndexList)
                    {
                        // Allowed indexes are linked unless they are in the ignored set. An index
                        // that is also required is still linked.
                        if (!ignoredConditmentGroups.Contains(index) || requiredModifierGroupIds.Contains(index))
                        {
                            var modifierGroupIds = menuItemClassesByMemberOfCondimentIndex[index].Select(c => c.ObjectNumber);

                            var itemClass2 = menuItems.FirstOrDefault(a => a.Id == definition.MiMasterObjNum);
                            foreach (var itemClassIds in modifierGroupIds)
                            {
                                if (!itemClass2.ModifierGroupIds.Contains(itemClassIds))
                                {
                                    itemClass2.ModifierGroupIds.Add(itemClassIds);
                                }
                            }
                        }
                    }
                }
            }
            return menuItems;
        }

        private List<ModifierGroup> LinkModsToModgroups(List<ModifierGroup> modGroups)
        {
            foreach (var index in menuItemClassesByMemberOfCondimentIndex.Values)
            {
                foreach (var itemClass in index)
                {
                    if (!itemDefinitionsGroupedOnClass.ContainsKey(itemClass.ObjectNumber))
                    {
                        continue;
                    }
                    var modifiers = modGroups.FirstOrDefault(a => a.Id == itemClass.ObjectNumber);

                    // A class can appear under several condiment indexes, so this loop can run
                    // more than once for the same group. The MenuItemId check keeps each master to
                    // one modifier per group.
                    foreach (var item in itemDefinitionsGroupedOnClass[itemClass.ObjectNumber])
                    {
                        if (modifiers.Modifiers.Any(m => m.MenuItemId == item.MiMasterObjNum))
                        {
                            continue;
                        }
                        // Each modifier refers to the definition's master object number and is
                        // priced from that definition with the same fallback rules as menu items.
                        // It can be chosen at most once.
                        var modifier = new Pos.Sdk.Protos.Modifier()
                        {
                            MenuItemId = item.MiMasterObjNum,
                            Price = mapDefaultPrice(item.MenuItemDefID),
                            MinQuantity = 0,
                            MaxQuantity = 1

                        };
                        modifiers.Modifiers.Add(modifier);
                    }
                }
            }
            return modGroups;
        }

    }
}
