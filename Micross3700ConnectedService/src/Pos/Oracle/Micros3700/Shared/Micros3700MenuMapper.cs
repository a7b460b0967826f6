/*
 * Builds a PosCatalog of categories, menu items and modifier groups from Micros 3700 menu
 * definition lists. The constructor filters the menu item definitions and indexes the other lists
 * by their sequence numbers. MapToModel then indexes condiment items by the member ids of their
 * condiment group member definition. It turns family groups into categories and condiment groups 1
 * to 256 into modifier groups. Each kept menu item definition becomes a menu item, filed under its
 * category and linked to modifier groups through its required and allowed selection sets.
 */
using Google.Protobuf;
using PosProxy.Config.Protos;
using Pos.Sdk.Protos;
using System.Linq;
using Pos.Sdk;


namespace Pos.Oracle.Micros3700.Shared
{
    internal class Micros3700MenuMapper
    {
        private readonly List<MiDef> miDefs;
        private readonly List<CondGrpSelExtDef> condGrpSelExtDefs;
        private readonly List<CondGrpDef> condGrpDefs;
        private readonly List<CondGrpMemDef> condGrpMemDefs;
        private readonly List<MiPriceDef> miPriceDefs;
        private readonly List<FamGrpDef> famGrpDefs;

        /// <summary>
        /// Maps member id (1 to 256) to the menu item definitions whose condiment group member
        /// definition lists that id; each MapToModel call builds it anew.
        /// </summary>
        private Dictionary<int, List<MiDef>>? miDefsDict_ByCondMember;
        private Dictionary<int, List<CondGrpSelExtDef>>? condGrpSelExtDefsDict;
        private Dictionary<int, CondGrpMemDef>? condGrpMemDefsDict;
        private Dictionary<int, CondGrpDef>? condGrpDefsDict;
        private Dictionary<int, MiPriceDef>? miPriceDefsDict_ByMiDefId;
        private Dictionary<int, FamGrpDef>? famGrpDefsDict;

        public Micros3700MenuMapper(List<MiDef> miDefs, List<CondGrpSelExtDef> condGrpSelExtDefs, List<CondGrpDef> condGrpDefs, List<CondGrpMemDef> condGrpMemDefs, List<MiPriceDef> miPriceDefs, List<FamGrpDef> famGrpDefs)
        {
            this.condGrpSelExtDefs = condGrpSelExtDefs;
            this.condGrpDefs = condGrpDefs;
            this.condGrpMemDefs = condGrpMemDefs;
            this.miPriceDefs = miPriceDefs;
            this.famGrpDefs = famGrpDefs;
            // Only definitions with a family group, a major group or a non-empty Name1 are kept;
            // the rest never reach any index or output.
            this.miDefs = miDefs.Where(a => a.FamGrpSeq != null || a.MajGrpSeq != null || !string.IsNullOrEmpty(a.Name1)).ToList();
            CreateDictionaries();
        }

        /// <summary>
        /// Order matters here. The member index must exist before modifier groups are mapped.
        /// Categories must exist before menu items, because mapping menu items appends their ids to
        /// these same category objects.
        /// </summary>
        public Pos.Sdk.Protos.PosCatalog MapToModel()
        {
            CreateDictionaryOfMicrosMenuItemsThatAreCondiments();     // MiDef.CondGrpMemSeq directly links to a CondGrpMemDef.CondGrpMemSeq, then we can use the CondGrpMemDef.CondGrpMemIds to
                                                                      // get the list of MiDefs that are candidate members for that modifier group.

            var categories = GetCategories();
            var modifierGroups = MapMicrosMenuItemsThatAreCondiments();
            var menuItems = MapMicrosMenuItemsThatAreNotCondiments(categories);

            var catalog = new PosCatalog();
            catalog.Categories.Add(categories);
            catalog.MenuItems.Add(menuItems);
            catalog.ModifierGroups.Add(modifierGroups);
            catalog.PriceBooks.Add(new Google.Protobuf.Collections.RepeatedField<PriceBook>());

            return catalog;
        }

        private List<MenuCategory> GetCategories()
        {
            // Category Id is FamGrpSeq as a string; menu item mapping later finds a category by
            // comparing against this same string.
            return famGrpDefs.Select(a => new MenuCategory { Name = a.Name, Id = a.FamGrpSeq.ToString() }).ToList();
        }

        /// <summary>
        /// Each ToDictionary call throws ArgumentException when two entries share a key, so those
        /// lists need unique sequence numbers (MiSeq for prices); selection extensions may repeat
        /// CondGrpSelSeq and are grouped into lists instead.
        /// </summary>
        private void CreateDictionaries()
        {
            condGrpMemDefsDict = condGrpMemDefs.ToDictionary(a => a.CondGrpMemSeq, a => a);
            famGrpDefsDict = famGrpDefs.ToDictionary(g => g.FamGrpSeq, g => g);
            condGrpDefsDict = condGrpDefs.ToDictionary(a => a.CondGrpSeq, a => a);
            condGrpSelExtDefsDict = condGrpSelExtDefs.GroupBy(a => a.CondGrpSelSeq).ToDictionary(a => a.Key, a => a.ToList());
            miPriceDefsDict_ByMiDefId = miPriceDefs.ToDictionary(p => p.MiSeq, p => p);
        }

        private void CreateDictionaryOfMicrosMenuItemsThatAreCondiments()
        {
            miDefsDict_ByCondMember = new Dictionary<int, List<MiDef>>();
            // Every id from 1 to 256 starts with an empty list, so the modifier group pass can
            // index any id in that range even when no item uses it.
            for (int i = 1; i <= 256; i++)
            {
                miDefsDict_ByCondMember.Add(i, new List<MiDef>());
            }
            foreach (var miDef in miDefs)
            {
                if (miDef.CondGrpMemSeq != null)
                {
                    // A CondGrpMemSeq with no member definition throws KeyNotFoundException.
                    // Example: a MiDef with CondGrpMemSeq 5, whose member definition has
                    // CondGrpMemIds [3, 7], is added under ids 3 and 7 and so becomes a modifier
                    // in condiment groups 3 and 7.
                    var condGrpMemDef = condGrpMemDefsDict[miDef.CondGrpMemSeq.Value];

                    foreach (var Id in condGrpMemDef.CondGrpMemIds)
                    {
                        // A member id outside 1 to 256 throws KeyNotFoundException.
                        miDefsDict_ByCondMember[Id].Add(miDef);
                    }
                }
            }

        }

        /// <summary>
        /// Fully qualified because this namespace declares its own MenuItem order class. Every kept
        /// MiDef, condiment or not, becomes one menu item whose Id and PosData are its ObjNum.
        /// </summary>
        private List<Pos.Sdk.Protos.MenuItem> MapMicrosMenuItemsThatAreNotCondiments(List<MenuCategory> categories)
        {
            var list = new List<Pos.Sdk.Protos.MenuItem>();

            foreach (var miDef in miDefs)
            {
                var menuItem = new Pos.Sdk.Protos.MenuItem
                {
                    Id = miDef.ObjNum.ToString(),
                    Name = miDef.Name1,
                    LongDescription = string.Empty,
                    PosData = miDef.ObjNum.ToString(),
                };

                if (miDef.FamGrpSeq != null)
                {
                    // A FamGrpSeq with no family group definition leaves the item in no category.
                    if (famGrpDefsDict.TryGetValue(miDef.FamGrpSeq.Value, out var familyGroup))
                    {
                        var matchingCategories = categories.Where(c => c.Id == familyGroup.FamGrpSeq.ToString());
                        foreach (var category in matchingCategories)
                        {
                            category.MenuItemIds.Add(menuItem.Id);
                        }
                    }
                }

                // CondReq and CondAllowed are both CondGrpSelSeq keys; each selection extension
                // found adds its CondGrpSeq, which matches a modifier group Id, with required
                // groups listed before allowed ones. A key with no extensions throws
                // KeyNotFoundException.
                if (miDef.CondReq != null)
                {
                    foreach (var item in condGrpSelExtDefsDict[miDef.CondReq.Value])
                    {
                        var condGrpSeq = item.CondGrpSeq.ToString();
                        menuItem.ModifierGroupIds.Add(condGrpSeq);
                    }
                }

                if (miDef.CondAllowed != null)
                {
                    foreach (var item in condGrpSelExtDefsDict[miDef.CondAllowed.Value])
                    {
                        var condGrpSeq = item.CondGrpSeq.ToString();
                        menuItem.ModifierGroupIds.Add(condGrpSeq);
                    }

                }
                list.Add(menuItem);
            }

            return list;
        }
        private List<ModifierGroup> MapMicrosMenuItemsThatAreCondiments()
        {
            var ModGroupDictionary = new Dictionary<string, ModifierGroup>();

            // Uses the same ids as the member index, so group i receives exactly the items filed
            // under member id i; condGrpDefsDict must hold every key in this range or the lookup
            // throws.
            for (int i = 1; i <= 256; i++)
            {
                CondGrpDef condGrpDef = condGrpDefsDict[i];

                if (!ModGroupDictionary.ContainsKey(condGrpDef.CondGrpSeq.ToString()!))
                {
                    var condGroupSeq = condGrpDef.CondGrpSeq.ToString()!;

                    ModifierGroup modifierGroup = new()
                    {
                        Id = condGroupSeq,
                        Name = condGrpDef.Name ?? string.Empty,
                    };

                    foreach (var item in miDefsDict_ByCondMember[i])
                    {
                        var menuItemId = item.ObjNum.ToString();

                        var modifier = new Modifier { MenuItemId = menuItemId };
                        modifierGroup.Modifiers.Add(modifier);
                    }

                    ModGroupDictionary.Add(modifierGroup.Id, modifierGroup);
                }
            }

            // Groups with no member items are still returned, with an empty Modifiers list.
            return ModGroupDictionary.Values.ToList();
        }
    }


}
