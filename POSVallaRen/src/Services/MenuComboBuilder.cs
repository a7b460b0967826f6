/*
 * Builds meal combos on the shared MenuBuilder from rule records of type D. Each rule's meal
 * records become combo components, and the product choices and modifier overrides of those
 * components are priced from the MPRC price records. BuildMenuCombos calls MapComboComponents once
 * per rule. MapComboComponents calls GetChoices to pick and price products, then
 * GetMenuComboItemModifierGroupOverride to fix, hide or reprice the size, base and topping
 * modifiers of each choice. Topping surcharges are PGRP topping counts, less the toppings a
 * product already includes through its CMBO records, times a standard MPRC price. Modifier groups
 * and menu items are looked up in the MenuBuilder, so they must already be registered there when
 * BuildMenuCombos runs.
 */
using Pos.Sdk.Protos;
using POS.VallaRen.Models;
using POS.VallaRen.Models.Menu;
using System.Linq;
using System.Text.Json;

namespace POS.VallaRen.Services
{
    internal class MenuComboBuilder
    {
        private readonly MenuBuilder menuBuilder;
        private readonly List<VallaRenRULERecord> ruleRecords;
        /// <summary>
        /// Codes of toppings that are sauces or cheeses. IncludedToppingCount leaves them out, so
        /// only other toppings count as included.
        /// </summary>
        private readonly List<string> sauceAndCheeseToppingCodes;
        /// <summary>
        /// Set of every topping record code. IncludedToppingCount ignores CMBO rows whose topping
        /// code is not in this set.
        /// </summary>
        private readonly HashSet<string> ValidToppingRecordCodeIds;

        private readonly List<VallaRenMealRecord> MEALRecord;
        private readonly List<VallaRenCmboRecord> CMBORecord;
        private readonly List<VallaRenPRODRecord> PROD;
        private readonly List<VallaRenMPRCRecord> MPRC;
        private readonly List<VallaRenPgrpRecord> pgrpRecords;
        /// <summary>
        /// Keyed by product RecordId. Each value lists that product's base, size and topping
        /// modifier group ids. Indexing it with a product that has no entry throws
        /// KeyNotFoundException.
        /// </summary>
        private readonly Dictionary<string, ItemBaseSizeToppingModifierGroupMapping> ItemModifierGroupMapping;
        internal MenuComboBuilder(
            MenuBuilder menuBuilder,
            Dictionary<string, ItemBaseSizeToppingModifierGroupMapping> ItemModifierGroupMapping,
            List<VallaRenToppRecord> toppRecords,
            List<VallaRenRULERecord> ruleRecords,
            List<VallaRenMealRecord> mealRecords,
            List<VallaRenCmboRecord> CMBORecord,
            List<VallaRenPRODRecord> PROD,
            List<VallaRenMPRCRecord> MPRC,
            List<VallaRenPgrpRecord> pgrpRecords)
        {
            this.menuBuilder = menuBuilder;
            this.ruleRecords = ruleRecords;
            this.MEALRecord = mealRecords;
            this.CMBORecord = CMBORecord;
            this.PROD = PROD;
            this.MPRC = MPRC;
            this.pgrpRecords = pgrpRecords;
            this.ItemModifierGroupMapping = ItemModifierGroupMapping;
            // Built from the full topping list, so it holds one entry per distinct RecordIdCode.
            ValidToppingRecordCodeIds = toppRecords.Select(x => x.RecordIdCode).ToHashSet();
            // A topping counts as a sauce when its Category is "S" and as a cheese when its
            // Description is in CheeseList.
            sauceAndCheeseToppingCodes = toppRecords
                .Where(z => ValidToppingRecordCodeIds.Contains(z.RecordIdCode) && (z.Category == "S" || VallaRenMenuConstants.CheeseList.Contains(z.Description)))
                .Select(x => x.RecordIdCode)
                .ToList();
        }

        public void BuildMenuCombos()
        {
            // When no rule has Type "D", neither the category nor any combo is added.
            if (ruleRecords.Exists(z => z.Type == "D"))
            {
                var menuCategory = new MenuCategory()
                {
                    Id = "meal",
                    Name = "Meal Combo",
                    Description = "",
                    ImagePath = string.Empty
                };
                foreach (var record in ruleRecords.Where(z => z.Type == "D"))
                {
                    (
                        List<MenuComboItemModifierGroupOverride> allOverrides,
                        List<MenuComboItemModifierOverride> allItemModifierOverrides,
                        List<string> menuComboComponentIds
                    ) = MapComboComponents(record);
                    // Price stays null. The amounts come from each choice's Price and from the
                    // OverridePrice values on the modifier overrides.
                    var combo = new MenuCombo()
                    {
                        Id = record.RecordId,
                        Name = record.LongDescription,
                        Price = null,
                        MenuComboComponentIds = { menuComboComponentIds },
                        Description = record.Description ?? string.Empty,
                        ItemModifierGroupOverrides = { allOverrides.Distinct() },
                        ItemModifierOverrides = { allItemModifierOverrides.Distinct() },
                        PosData = JsonSerializer.Serialize(new SyreBexComboPosData(record))
                    };

                    // The combo is registered before its Id is listed under the category, and the
                    // category is added only after every D rule is processed.
                    menuBuilder.AddCombo(combo);

                    menuCategory.MenuItemIds.Add(combo.Id);
                }
                menuBuilder.AddCategory(menuCategory);
            }
        }

        private (List<MenuComboItemModifierGroupOverride>, List<MenuComboItemModifierOverride>, List<string>) MapComboComponents(VallaRenRULERecord ruleRecord)
        {
            // Strips "RULE" from the record id, so for example "RULE0123" becomes "0123". That
            // value is matched against meal RuleID here and against MPRC RuleCodeId below.
            var RuleID = ruleRecord.RecordId.Replace("RULE", "");
            List<string> comboComponentIds = [];
            var allOverrides = new List<MenuComboItemModifierGroupOverride>();
            var allItemModifierOverrides = new List<MenuComboItemModifierOverride>();
            var items = MEALRecord.Where(z => z.RuleID == RuleID);
            foreach (var item in items)
            {
                // The last two characters of the meal record id are the rule sequence, so an id
                // ending "07" gives "07". The record id must be at least two characters long or
                // Substring throws.
                var sequenceId = item.RecordId.Substring(item.RecordId.Length - 2);
                var matchingPriceRecord = MPRC.Where(x => x.RuleCodeId == item.RuleID && x.RuleSequenceID == sequenceId).ToList();
                // Sizes and bases are collected before the narrowing filter below, so they cover
                // every size and base priced for this rule sequence. Null ids are dropped by
                // OfType. GetChoices uses the sets to find the cheapest topping surcharge.
                var sizeIds = matchingPriceRecord.Select(x => x.SizeId).OfType<string>().ToHashSet();
                var baseIds = matchingPriceRecord.Select(x => x.BaseId).OfType<string>().ToHashSet();


                // Narrows to price records that match the meal's class, base, product and size
                // codes. "ALL" in any code disables that one test.
                matchingPriceRecord = MPRC.Where(x =>
                    x.RuleCodeId == item.RuleID
                    && x.RuleSequenceID == sequenceId
                    && (item.ClassCode == "ALL" || x.ClassId == item.ClassCode)
                    && (item.BaseCode == "ALL" || x.BaseId == item.BaseCode)
                    && (item.ProdCode == "ALL" || x.ProdId == item.ProdCode)
                    && (item.SizeCode == "ALL" || x.SizeId == item.SizeCode))
                    .ToList();

                // GetChoices returns a deferred sequence, so each of the two enumerations below
                // re-runs its filters and price lookups.
                var choices = GetChoices(item, matchingPriceRecord, pgrpRecords, sizeIds, baseIds);
                // The component Id is the meal record id. Overrides refer back to the component
                // through this Id.
                var comboComponent = new MenuComboComponent()
                {
                    Id = item.RecordId,
                    Name = item.Description,
                    MaxSelectionCount = item.MaxQty,

                    MinSelectionCount = 1,
                    Type = MenuComboComponentType.Default,
                    MenuItemIdChoices =
                    {
                        choices?.Select(z => z.MenuItemId)
                    },
                    Choices = { choices }
                };

                comboComponentIds.Add(comboComponent.Id);

                // The component is registered before its overrides are built. The overrides only
                // carry its Id and are added to the combo by the caller.
                menuBuilder.AddComboComponent(comboComponent);

                (List<MenuComboItemModifierGroupOverride> groupOverrides, List<MenuComboItemModifierOverride> modifierOverrides) = GetMenuComboItemModifierGroupOverride(comboComponent, item, matchingPriceRecord);

                // Overrides from all components of a rule are pooled here and attached to the
                // single combo in BuildMenuCombos.
                allOverrides.AddRange(groupOverrides);
                allItemModifierOverrides.AddRange(modifierOverrides);
            }

            return (allOverrides, allItemModifierOverrides, comboComponentIds);
        }

        /// <summary>
        /// For each choice of a component, builds size overrides (fixed and hidden, or repriced),
        /// then base overrides (fixed at price 0 and hidden), then visible topping groups with a
        /// free count. It returns the group overrides and the modifier overrides separately.
        /// </summary>
        private (List<MenuComboItemModifierGroupOverride>, List<MenuComboItemModifierOverride>) GetMenuComboItemModifierGroupOverride(
            MenuComboComponent comboComponent,
            VallaRenMealRecord item,
            List<VallaRenMPRCRecord> matchingPriceRecord)
        {
            var choices = comboComponent.Choices;
            List<MenuComboItemModifierGroupOverride> allOverrides = [];
            List<MenuComboItemModifierOverride> allItemModifierOverrides = new List<MenuComboItemModifierOverride>();
            foreach (MenuComboComponentChoice menuchoice in choices)
            {
                var menuItemId = menuchoice.MenuItemId;

                // Drops the last three characters of the menu item id and then the "PROD" text, so
                // a made-up id "PROD001ABC" gives "PROD001" and then "001". The result is matched
                // against MPRC ProdId.
                var baseProductId = menuItemId.Remove(menuItemId.Length - 3); // FIRST HALF OF ID

                var ProdID = baseProductId.Replace("PROD", ""); // CUT PROD FOR BASE PROD

                // Stays null when no PROD record has this exact RecordId.
                var product = PROD.FirstOrDefault(z => z.RecordId == menuItemId);

                int includedToppingCount = IncludedToppingCount(product);

                // Only when the package price specifically determines size (IE: there is only one size available for the item) do we allow the choices within a combo to be changed.
                var sizes = matchingPriceRecord.Select(x => x.SizeId).ToHashSet();
                // Uses the narrowed price records. A single distinct SizeId, even a null one,
                // counts as restricted.
                bool isSizeRestrictedByPrice = sizes.Count() == 1;
                // && binds tighter than ||. Size is locked when the meal names a size other than
                // "ALL" or "000", or when the price records allow only one size.
                bool allowComboComponentSizeChoiceModification = item.SizeCode != "ALL" && item.SizeCode != "000" || isSizeRestrictedByPrice;
                string priceRestrictedSizeId = isSizeRestrictedByPrice
                    ? sizes.First()
                    : null;

                // Throws if the choice has no mapping entry. Group ids that are not in
                // posModifierGroups are dropped by OfType below.
                var groupIds = ItemModifierGroupMapping[menuItemId].BaseModifierGroupIds;
                var posBaseModifierGroups = groupIds
                    .Select(x => menuBuilder.posModifierGroups.TryGetValue(x, out var value) ? value : null)
                    .OfType<ModifierGroup>()
                    .ToList();


                var sizeGroupIds = ItemModifierGroupMapping[menuItemId].SizeModifierGroupIds;
                var posSizeGroups = sizeGroupIds
                    .Select(x => menuBuilder.posModifierGroups.TryGetValue(x, out var value) ? value : null)
                    .OfType<ModifierGroup>()
                    .ToList();

                // Gives a size modifier's price inside the combo: the matching MPRC price minus
                // the choice's own price, plus any positive topping surcharge, floored at 0. For
                // example, 1200 minus 1000 plus 150 gives 350, while 900 minus 1000 with no
                // surcharge gives 0.
                Func<string, int> GetOverridePriceForSize = (modifierId) =>
                {
                    var modifierItem = menuBuilder.posMenuItems.TryGetValue(modifierId, out var value) ? value : null;
                    var menuPosData = modifierItem?.PosData is null ? null : JsonSerializer.Deserialize<SyreBexModifierPosData>(modifierItem.PosData);

                    // When the modifier id contains "size-BASE", the three characters at index 9
                    // are taken as the base id. Otherwise baseId is null, and the base is not
                    // matched below.
                    string? baseId = modifierItem.Id.Contains("size-BASE") ? modifierItem.Id.Substring(9, 3) : null;
                    // Takes the first price record for this modifier's size and product, and for
                    // the base when one is known. GetPrice yields 0 when none matches.
                    var price = GetPrice(matchingPriceRecord.Where(z =>
                    {
                        bool match = z.SizeId == menuPosData.SizeRecord?.RecordIdCode
                        && z.ProdId == ProdID;
                        if (baseId != null)
                        {
                            match &= z.BaseId == baseId;
                        }
                        return match;

                    }).FirstOrDefault()) - (menuchoice.Price ?? 0);

                    // The meal's NumFreeTopps takes precedence over the product's included count.
                    // A null baseId reaches GetAdditionalToppingCharge, which then only accepts
                    // MPRC rows with a null BaseId.
                    int adjustmentValue = GetAdditionalToppingCharge(
                        item.ClassCode,
                        baseId,
                        menuPosData.SizeRecord?.RecordIdCode,
                        item.NumFreeTopps ?? includedToppingCount,
                        product);

                    // A negative surcharge, meaning more toppings included than the PGRP count,
                    // adds nothing.
                    price += adjustmentValue > 0 ? adjustmentValue : 0;
                    if (price < 0)
                    {
                        // clamp negative prices
                        return 0;
                    }
                    else
                    {
                        return price;
                    }
                };

                if (allowComboComponentSizeChoiceModification)
                {
                    // Keeps only the size modifiers whose size record matches the single priced
                    // size, or the meal's SizeCode when no single size is priced.
                    var modifierItemIds = posSizeGroups.SelectMany(x => x.Modifiers).Where(x =>
                    {
                        var modifierItem = menuBuilder.posMenuItems.TryGetValue(x.MenuItemId, out var value) ? value : null;
                        var menuPosData = modifierItem?.PosData is null ? null : JsonSerializer.Deserialize<SyreBexModifierPosData>(modifierItem.PosData);
                        return isSizeRestrictedByPrice ? menuPosData.SizeRecord?.RecordIdCode == priceRestrictedSizeId : menuPosData.SizeRecord?.RecordIdCode == item.SizeCode;
                    }).Select(x => x.MenuItemId).ToHashSet();

                    // If no size modifier matches, nothing is added for size and the size groups
                    // stay visible.
                    if (modifierItemIds.Count != 0)
                    {
                        //# Change modifier prices based on the size of the main item.
                        //# Prices of toppings, sauces, & cheeses are the same within a category but
                        //# come with different modifier prices depending on the size selected.
                        foreach (var modifierItemId in modifierItemIds)
                        {
                            // Every matching size is made the default at its computed price.
                            allItemModifierOverrides.Add(new MenuComboItemModifierOverride
                            {
                                ModifierId = modifierItemId,
                                MenuItemId = menuItemId,
                                IsDefault = true,
                                OverridePrice = GetOverridePriceForSize(modifierItemId),

                                ComboComponentId = comboComponent.Id
                            });
                        }

                        // Hides every size group of the item, so the fixed size cannot be changed
                        // within the combo.
                        foreach (var groupId in sizeGroupIds)
                        {
                            allOverrides.Add(new MenuComboItemModifierGroupOverride
                            {
                                ModifierGroupId = groupId,
                                MenuItemId = menuItemId,
                                IsInvisible = true,
                                ComboComponentId = comboComponent.Id
                            });
                        }
                    }

                }
                else
                {
                    // When size is free to change, every size modifier gets a combo price and
                    // keeps its own default flag, and the groups stay visible.
                    var modifiers = posSizeGroups
                        .SelectMany(x => x.Modifiers)
                        .Select(x =>
                        {

                            return new MenuComboItemModifierOverride()
                            {
                                ModifierId = x.MenuItemId,
                                MenuItemId = menuItemId,
                                OverridePrice = GetOverridePriceForSize(x.MenuItemId),
                                IsDefault = x.IsDefault,
                                ComboComponentId = comboComponent.Id
                            };
                        }).ToList();

                    allItemModifierOverrides.AddRange(modifiers);
                }

                // A meal that names a base other than "ALL" or "000" fixes that base.
                if (item.BaseCode != "ALL" && item.BaseCode != "000")
                {
                    //# Change modifier prices based on the crust of main item
                    //# Format of ItemId int the returned menu result includes the size and the crust
                    //# So we need to filter for the items close to the beginning of that string

                    var modifier = posBaseModifierGroups.SelectMany(x => x.Modifiers).Where(x =>
                    {
                        var modifierItem = menuBuilder.posMenuItems.TryGetValue(x.MenuItemId, out var value) ? value : null;
                        var menuPosData = modifierItem?.PosData is null ? null : JsonSerializer.Deserialize<SyreBexModifierPosData>(modifierItem.PosData);
                        return menuPosData.BaseRecord?.RecordIdCode == item.BaseCode;
                    }).FirstOrDefault();

                    // Only the first base modifier whose base record matches is used. If none
                    // matches, the base groups are left untouched.
                    if (modifier != null)
                    {
                        allItemModifierOverrides.Add(new MenuComboItemModifierOverride
                        {
                            ModifierId = modifier.MenuItemId,
                            MenuItemId = menuItemId,
                            IsDefault = true,
                            OverridePrice = 0,
                            ComboComponentId = comboComponent.Id
                        });

                        // Hides all base groups of the item, including ids that did not resolve to
                        // a ModifierGroup.
                        foreach (var groupId in groupIds)
                        {
                            allOverrides.Add(new MenuComboItemModifierGroupOverride
                            {
                                ModifierGroupId = groupId,
                                MenuItemId = menuItemId,
                                IsInvisible = true,
                                ComboComponentId = comboComponent.Id
                            });
                        }
                    }
                }
                else
                {
                    // only one modifier will ever set isDefault to true!
                    var modifierItemIds = posBaseModifierGroups.SelectMany(x => x.Modifiers).Where(x =>
                    {
                        var modifierItem = menuBuilder.posMenuItems.TryGetValue(x.MenuItemId, out var value) ? value : null;
                        var menuPosData = modifierItem?.PosData is null ? null : JsonSerializer.Deserialize<SyreBexModifierPosData>(modifierItem.PosData);
                        // A base modifier qualifies when a narrowed price record for this product
                        // carries its base code.
                        bool exists = matchingPriceRecord.Any(z => {
                            bool matched = z.BaseId == menuPosData.BaseRecord?.RecordIdCode
                            && z.ProdId == ProdID;

                            return matched;
                        });
                        return exists;
                    }).Select(x => x.MenuItemId).ToHashSet();

                    if (modifierItemIds.Count != 0)
                    {
                        foreach (var modifierItemId in modifierItemIds)
                        {
                            // Qualifying bases cost nothing extra. One is the default only when
                            // exactly one qualifies: with two bases, neither is preselected, yet
                            // the groups are still hidden below.
                            allItemModifierOverrides.Add(new MenuComboItemModifierOverride
                            {
                                ModifierId = modifierItemId,
                                MenuItemId = menuItemId,
                                IsDefault = modifierItemIds.Count == 1,
                                OverridePrice = 0,
                                ComboComponentId = comboComponent.Id
                            });
                        }

                        // The groups are hidden only when at least one base qualified.
                        foreach (var groupId in groupIds)
                        {
                            allOverrides.Add(new MenuComboItemModifierGroupOverride
                            {
                                ModifierGroupId = groupId,
                                MenuItemId = menuItemId,
                                IsInvisible = true,
                                ComboComponentId = comboComponent.Id
                            });
                        }
                    }
                }

                // Topping group ids are resolved the same way as the size and base groups, and
                // unknown ids are dropped.
                var posToppingGroups = ItemModifierGroupMapping[menuItemId].ToppingModifierGroupIds
                    .Select(x =>
                    {
                        return menuBuilder.posModifierGroups.TryGetValue(x, out var value) ? value : null;
                    })
                    .OfType<ModifierGroup>()
                    .ToList();

                int? customValue;
                // The create-your-own product takes its free count from the meal, which may be
                // null. Every other product uses its CMBO included count.
                if (VallaRenMenuConstants.CreateYourOwnProductId == menuItemId)
                {
                    customValue = item.NumFreeTopps;
                }
                else
                {
                    customValue = includedToppingCount;
                }

                foreach (var posToppingGroup in posToppingGroups)
                {
                    // item.RecordId equals comboComponent.Id, because the component Id is set from
                    // it. Topping groups stay visible and carry the free count.
                    allOverrides.Add(new MenuComboItemModifierGroupOverride
                    {
                        ModifierGroupId = posToppingGroup.Id,
                        MenuItemId = menuItemId,
                        ComboComponentId = item.RecordId,
                        FreeModifierCount = customValue,
                        IsInvisible = false
                    });

                    foreach (var modifierItemId in posToppingGroup.Modifiers)
                    {
                        // Each topping is listed without a price override and not as a default.
                        allItemModifierOverrides.Add(new MenuComboItemModifierOverride
                        {
                            ModifierId = modifierItemId.MenuItemId,
                            MenuItemId = menuItemId,
                            IsDefault = false,
                            OverridePrice = null,
                            ComboComponentId = comboComponent.Id
                        });
                    }
                }

            }

            // Lists may hold repeated entries across choices. BuildMenuCombos applies Distinct to
            // them.
            return (allOverrides, allItemModifierOverrides);
        }


        /// <summary>
        /// Picks the PROD records that match the meal's class and product codes and gives each a
        /// combo price. The price is its lowest matching MPRC price plus the cheapest possible
        /// topping surcharge, never below 0. The pgrpRecords parameter is not read; the field of
        /// the same name is used instead.
        /// </summary>
        private IEnumerable<MenuComboComponentChoice> GetChoices(
            VallaRenMealRecord itemGroup,
            List<VallaRenMPRCRecord> mprcRecordsForMeal,
            List<VallaRenPgrpRecord> pgrpRecords,
            HashSet<string> sizeIds,
            HashSet<string> baseIds)
        {
            // Product matching is by prefix, so ProdCode "001" accepts any RecordId starting with
            // "PROD001".
            return PROD
                .Where(z => (itemGroup.ClassCode == "ALL" || z.ClassId == itemGroup.ClassCode)
                    && (itemGroup.ProdCode == "ALL" || z.RecordId.StartsWith("PROD" + itemGroup.ProdCode)))
                .Select(item =>
            {
                // Same two-character sequence rule as in MapComboComponents.
                var RuleSeqID = itemGroup.RecordId.Substring(itemGroup.RecordId.Length - 2);
                var prices = mprcRecordsForMeal
                    .Where(x =>
                        x.RuleCodeId == itemGroup.RuleID
                        && x.ProdId == item.ProductCode
                        && x.ClassId == item.ClassId
                        && x.RuleSequenceID == RuleSeqID).ToList();
                // A product with no price record for this rule and sequence becomes null and is
                // removed by OfType at the end.
                if (!prices.Any())
                {
                    return null;
                }

                //need to do this here since it will be a constant quantity per component choice
                var additionalChargeAgnotostic = 0;

                    // The surcharge depends only on the product and the rule sequence's sets of
                    // sizes and bases, so it is computed once per choice.
                    additionalChargeAgnotostic = GetMinimumAdditionalToppingChargeAgnosticOfBaseAndSize(
                        itemGroup.ClassCode,
                        itemGroup.NumFreeTopps ?? IncludedToppingCount(item),
                        item,
                        sizeIds,
                        baseIds);

                // With distinct prices, for example 900 and 1100, the record with the lowest Price
                // is used, giving 900. With a single distinct price, the first record is used.
                var distinctPrices = prices.Select(x => GetPrice(x)).ToHashSet().Count;
                var price = distinctPrices > 1
                    ? GetPrice(prices.MinBy(x => x.Price))
                    : GetPrice(prices.FirstOrDefault());

                // The choice price is clamped at 0, so a large negative record price cannot
                // produce a negative choice.
                return new MenuComboComponentChoice
                {
                    MenuItemId = item.RecordId,
                    Price = Math.Max(price+additionalChargeAgnotostic, 0),
                    IsDefault = false,
                };
            }).OfType<MenuComboComponentChoice>();

        }

        /// <summary>
        /// Returns the product's PGRP value for the class and base, or null when no row matches.
        /// The first matching row wins, whether it matched on the exact base or the wildcard.
        /// </summary>
        private int? GetPgrpRecordForProduct(VallaRenPRODRecord item, string baseCode, string classCode)
        {
            // A PGRP row whose base is "999" matches any base. When baseCode is null, a row with a
            // null BaseId matches too.
            string prpgWildcardBase = "999";
            var pgrpPriceRecord = pgrpRecords.FirstOrDefault(x =>
            {
                if(x.ProdId == item.ProductCode)
                {
                    if(x.BaseId == baseCode || x.BaseId == prpgWildcardBase){
                        return x.ClassId == classCode;
                    }
                }
                return false;
                });

            if (pgrpPriceRecord == null)
            {
                return null;
            }
            // NumberStyles.Any accepts signs, separators and currency symbols. Text that still
            // does not parse throws FormatException.
            return int.Parse(pgrpPriceRecord.ProductValue, System.Globalization.NumberStyles.Any);
        }

        /// <summary>
        /// Counts CMBO rows for the product's class and code whose topping is known and is neither
        /// a sauce nor a cheese. Duplicate rows each add one.
        /// </summary>
        private int IncludedToppingCount(VallaRenPRODRecord product) =>
            CMBORecord.Count(z => z.ClassCode == product.ClassId && z.ProdId == product.ProductCode
                && !sauceAndCheeseToppingCodes.Contains(z.ToppCode) && ValidToppingRecordCodeIds.Contains(z.ToppCode));

        /// <summary>
        /// Returns the standard price, times the PGRP count less the included toppings. Returns 0
        /// when there is no PGRP row or for the create-your-own product.
        /// </summary>
        private int GetAdditionalToppingCharge(string classCode, string baseCode, string sizeCode,
            int includedToppingCount, VallaRenPRODRecord item)
        {
            var additionalChargeAgnotostic = 0;

            var valueCountOfPizzaToppings = GetPgrpRecordForProduct(item, baseCode, classCode);

            if (valueCountOfPizzaToppings != null && item.RecordId != VallaRenMenuConstants.CreateYourOwnProductId)
            {
                // Uses the first standard MPRC row with ProdId "003", filtered by base and size
                // unless either is "ALL". For example, a unit price of 150 with a count of 3 and 1
                // included gives 300.
                additionalChargeAgnotostic = GetPrice(MPRC.FirstOrDefault(x =>
                        {
                            bool isStandardPrice = x.IsStandardPrice == true && (x.ProdId == "003");
                            if(baseCode != "ALL")
                            {
                                isStandardPrice &=  x.BaseId == baseCode;
                            }
                            if (sizeCode != "ALL")
                            {
                                isStandardPrice &= x.SizeId == sizeCode;
                            }
                            return isStandardPrice;
                        })) * (valueCountOfPizzaToppings.Value - includedToppingCount);

            }

            // Can be negative when more toppings are included than the PGRP count. Callers ignore
            // or clamp that.
            return additionalChargeAgnotostic;

        }


        /// <summary>
        /// Gives the lowest per-topping standard fee over the item's own toppings and the given
        /// sizes and bases, times the extra topping count floored at 0.
        /// </summary>
        private int GetMinimumAdditionalToppingChargeAgnosticOfBaseAndSize(string classCode,
                        int includedToppingCount,
                        VallaRenPRODRecord item, HashSet<string> sizeIds, HashSet<string> baseIds)
        {
            var additionalChargeAgnotostic = 0;

            // A null base means only wildcard "999" rows, or rows with a null BaseId, are used.
            var valueCountOfPizzaToppings = GetPgrpRecordForProduct(item, null, classCode);

            if (valueCountOfPizzaToppings != null && item.RecordId != VallaRenMenuConstants.CreateYourOwnProductId)
            {

                // Throws if the product has no mapping entry.
                var posToppingGroups = ItemModifierGroupMapping[item.RecordId].ToppingModifierGroupIds
                    .Select(x =>
                    {
                        return menuBuilder.posModifierGroups.TryGetValue(x, out var value) ? value : null;
                    })
                    .OfType<ModifierGroup>()
                    .ToList();

                // Strips "TOPP" and keeps the first three characters, so "TOPP012XL" gives "012".
                // An id with fewer than three characters left throws.
                var toppingIds = posToppingGroups.SelectMany(x => x.Modifiers).Select(x => x.MenuItemId).Select(x => x.Replace("TOPP", "").Substring(0, 3)).ToHashSet<string>();
                // The product id is "00" followed by the PGRP count, so a count of 3 looks for
                // "003". Zero-priced rows are skipped so that they cannot become the minimum.
                var matchingFees = MPRC.Where(x => x.IsStandardPrice &&  x.ProdId == "00"+ valueCountOfPizzaToppings
                            && toppingIds.Contains(x.ToppId)
                            && sizeIds.Contains(x.SizeId)
                            && baseIds.Contains(x.BaseId)
                            && x.Price > 0
                            ).ToList();

            // When no fee matches, MinBy returns null and GetPrice gives 0, so the surcharge is 0.
            additionalChargeAgnotostic = GetPrice(matchingFees.MinBy(x => x.Price))
                        * Math.Max((valueCountOfPizzaToppings.Value - includedToppingCount), 0);
                
            }

            return additionalChargeAgnotostic;

        }

        /// <summary>
        /// A missing price record, or a null menu price, counts as 0.
        /// </summary>
        private static int GetPrice(VallaRenMPRCRecord priceRecord)
        {
            return priceRecord?.GetMenuPrice() ?? 0;
        }
    }
}
