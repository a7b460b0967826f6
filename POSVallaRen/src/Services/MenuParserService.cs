/*
 * Turns the lines of a pipe-delimited menu file into a POS catalog, or into JSON and CSV exports
 * of the same records. Each of the three output methods starts with ParseRecords, which splits
 * lines into typed record lists picked by the tag in column 2. NormalizeItems then links each
 * product to its bases, sizes and toppings through MPRC price rows, matched by ids cut from record
 * ids. ParseMenu walks the categories and, through a MenuBuilder, creates menu items, modifier
 * items and modifier groups, and patches the POS data JSON of items already added. Along the way
 * it fills the instance field ItemModifierGroupMapping with each product's base, size and topping
 * group ids, then hands that mapping and the filtered product list to MenuComboBuilder before
 * building the catalog.
 */
using Pos.Sdk.Protos;
using POS.VallaRen.Models;
using POS.VallaRen.Models.Menu;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Text.Json;

namespace POS.VallaRen.Services
{
    public class MenuParserService
    {
        /// <summary>
        /// Raw lines as given to the constructor. The array reference is stored, not copied, and
        /// ParseRecords splits it again on every call, so each output method parses the whole file
        /// afresh and builds new record lists.
        /// </summary>
        private readonly string[] menuFileLines;
        /// <summary>
        /// Topping descriptions treated as cheeses in class "001". A topping whose Description is
        /// in this set goes to the Select Cheese group and is kept out of the Toppings group, even
        /// when its Category is not "S".
        /// </summary>
        private static HashSet<string> cheeseList = VallaRenMenuConstants.CheeseList;
        /// <summary>
        /// Full PROD record ids, compared with crustProduct.RecordId rather than the short ProdID.
        /// For these products, regular toppings and Well Done offer only the "No" code, and their
        /// topping items get no coverage group.
        /// </summary>
        private static HashSet<string> removeCoverageOptionList = new HashSet<string>
        {
            "PROD230001", "PROD231001", "PROD232001", "PROD233001", "PROD235001"
        };
        /// <summary>
        /// Compared with short product ids such as ProdID. A matching product also reads prices
        /// filed under "013" in NormalizeItems, and its Toppings group gets no free modifier count.
        /// </summary>
        private static readonly string createYourOwnProdId = "010";
        /// <summary>
        /// This is instance state filled by ParseMenu. Because the mapping uses Add, calling
        /// ParseMenu twice on one instance throws on duplicate keys.
        /// </summary>
        Dictionary<string, ItemBaseSizeToppingModifierGroupMapping> ItemModifierGroupMapping = new Dictionary<string, ItemBaseSizeToppingModifierGroupMapping>();

        /// <summary>
        /// Only stores the lines; nothing is parsed until an output method runs, so a malformed
        /// line only throws then.
        /// </summary>
        public MenuParserService(string[] menuFileLines)
        {
            this.menuFileLines = menuFileLines;
        }

        /// <summary>
        /// Splits every line on '|' and builds typed records per record type. The type is read from
        /// column 2, the record id. Parsing fails with an exception on a missing column or a
        /// malformed number; no line is skipped.
        /// </summary>
        private SusRecords ParseRecords()
        {
            // Each field is trimmed right after the split, so every string the record builders
            // read, such as ClassId, has no outer spaces. Later Trim calls and untrimmed
            // comparisons therefore see the same text. A line with no '|' becomes a one-field row,
            // which GetDataForType skips because it has no column 2.
            var data = menuFileLines
                .Select(x => x.Split('|').Select(y => y.Trim()).ToList())
                .ToList();

            // Columns 1 and 5 are not read for BASE rows. int.Parse uses the current culture here,
            // unlike the price fields further down, and throws on an empty or non-numeric sequence
            // column, which stops the whole parse.
            var BaseRecord = GetDataForType(data, 2, "BASE", detail => new VallaRenBaseRecord()
            {
                Action = detail[0],
                RecordId = detail[2],
                ClassId = detail[3],
                DisplaySequence = int.Parse(detail[4]),
                Description = detail[6],
                LongDescription = detail[7],
                DisplayInOE = detail[8],
                DisplayDesc = detail[9],
                SplitMDPartB = detail[10],
            });

            // A TOPP row needs at least 18 columns, because the builder reads up to index 17. A
            // shorter row throws IndexOutOfRangeException, and no partial list is returned.
            var ToppRecord = GetDataForType(data, 2, "TOPP", detail => new VallaRenToppRecord
            {
                Action = detail[0],
                RecordId = detail[2],
                ClassId = detail[3],
                DisplaySequence = int.Parse(detail[4]),
                Description = detail[6],
                ToppingGroup = detail[7],
                MakeSequence = int.Parse(detail[8]),
                Type = detail[9],
                ExclusionLink = detail[10],
                LongDescription = detail[11],
                Category = detail[12],
                OpsProcess = detail[13],
                IsModifierFlag = detail[14],
                DisplayInOE = detail[15],
                DisplayDesc = detail[16],
                PricingSeq = detail[17],
            });

            // For PGRP rows the class id sits in column 7, not column 3 as for BASE and TOPP. This
            // list is used only by MenuComboBuilder, where it is passed as modifierRecords.
            var PgrpRecord = GetDataForType(data, 2, "PGRP", detail => new VallaRenPgrpRecord
            {
                Action = detail[0],
                RecordId = detail[2],
                ClassId = detail[7],
                ProdId = detail[8],
                BaseId = detail[9],
                GroupId = detail[10],
                ProductValue = detail[11],
            });

            // Convert.ToInt32 on a string also parses with the current culture. Like int.Parse it
            // throws FormatException on empty text, so every SIZE row needs a numeric sequence.
            var SizeRecord = GetDataForType(data, 2, "SIZE", detail => new VallaRenSizeRecord
            {
                Action = detail[0],
                RecordId = detail[2],
                ClassId = detail[3],
                DisplaySequence = Convert.ToInt32(detail[4]),
                Description = detail[6],
                LongDescription = detail[7],
                DisplayInOE = detail[8],
                DisplayDesc = detail[9],
                SplitMDPartA = detail[10],
            });

            // CLSS rows hold the class id in column 4, with column 3 kept as Notused1. In
            // ParseMenu each CLSS row becomes one MenuCategory, in file order, and its ClassId
            // selects the products grouped under it.
            var CLSSR = GetDataForType(data, 2, "CLSS", detail => new VallaRenCLSSRecord
            {
                Action = detail[0],
                Notused = detail[1],
                RecordId = detail[2],
                Notused1 = detail[3],
                ClassId = detail[4],
                Notused2 = detail[5],
                Description = detail[6],
                PCAClass = Convert.ToInt32(detail[7]),
                KitchenPrtFlag = detail[8],
                DiscountSwitch = detail[9],
                PricingOpts = detail[10],
                Exemptable = detail[11],
                WholeHalfFlag = detail[12],
                LongDescription = detail[13],
                DisplayDesc = detail[14],
            });

            // ProdID drops the last three characters, then every "PROD" substring. For example
            // "PROD045001" becomes "PROD045", then "045". MPRC, CMBO and CNST rows refer to a
            // product by this short id, so all price and default lookups depend on this cut.
            var PROD = GetDataForType(data, 2, "PROD", detail => new VallaRenPRODRecord()
            {
                Action = detail[0],
                Notused = detail[1],
                RecordId = detail[2],
                ProdID = detail[2].Remove(detail[2].Length - 3).Replace("PROD", ""),
                ClassId = detail[3],
                Notused1 = detail[4],
                Notused2 = detail[5],
                Description = detail[6],
                DisplaySequence = Convert.ToInt32(detail[7]),
                Type = Convert.ToInt32(detail[8]),
                MaxTopps = Convert.ToInt32(detail[9]),
                FreeTopps = Convert.ToInt32(detail[10]),
                SvcGuaranteeFlag = detail[11],
                KitchenPrinterFlag = detail[12],
                FeatureRefNum = detail[13],
                LongDescription = detail[14],
                DisplayDesc = detail[15],
            });

            // RULE must be parsed before MPRC, because each MPRC row reads this list while it is
            // built. Price is null when column 9 is empty; otherwise it is parsed with the
            // invariant culture, so a period is the decimal separator whatever the machine's
            // locale.
            var RULE = GetDataForType(data, 2, "RULE", detail => new VallaRenRULERecord
            {
                Action = detail[0],
                RecordId = detail[2],
                Description = detail[6],
                Type = detail[7],
                LongDescription = detail[8],
                Price = !string.IsNullOrEmpty(detail[9]) ? double.Parse(detail[9], NumberStyles.Any, CultureInfo.InvariantCulture) : null,
            });

            // Column 19 is parsed with no empty check, so an MPRC row with a blank price throws.
            // IsStandardPrice is true only when a parsed RULE row has a RuleID equal to column 13
            // and is itself flagged standard. The price filters in NormalizeItems keep only such
            // rows, so a row tied to any other rule never prices an item.
            var MPRC = GetDataForType(data, 2, "MPRC", detail => new VallaRenMPRCRecord
            {
                Action = detail[0],
                Notused = detail[1],
                RecordId = detail[2],
                Notused1 = detail[3],
                Notused2 = detail[4],
                Notused3 = detail[5],
                Notused4 = detail[6],
                ClassId = detail[7],
                BaseId = detail[8],
                ProdId = detail[9],
                SizeId = detail[10],
                ToppId = detail[11],
                SpecNumber = detail[12],
                RuleCodeId = detail[13],
                CnptCodeId = detail[14],
                BustCodeId = detail[15],
                DowtCodeId = detail[16],
                TodtCodeId = detail[17],
                HoltCodeId = detail[18],
                Price = double.Parse(detail[19], NumberStyles.Any, CultureInfo.InvariantCulture),
                TrackPromoFlg = detail[20],
                FinishdedProdNum = detail[21],
                IsStandardPrice = RULE.Exists(z => z.RuleID == detail[13] && z.IsStandardPrice),
                RuleSequenceID = detail[22],
            });

            // ProdId is cut from the CMBO record id the same way as PROD ids, for example
            // "CMBO045001" to "045". Together with ClassCode and ToppCode it marks which toppings
            // are preselected for a product in the class "001" branch.
            var CmboRecord = GetDataForType(data, 2, "CMBO", detail => new VallaRenCmboRecord
            {
                Action = detail[0],
                RecordId = detail[2],
                ClassCode = detail[3],
                ProdId = detail[2].Remove(detail[2].Length - 3).Replace("CMBO", ""),
                ToppCode = detail[7],
            });

            // RuleID drops only two trailing characters before removing "MEAL", unlike the three
            // dropped for PROD and CMBO. For example "MEAL12345" becomes "MEAL123", then "123".
            var MealRecord = GetDataForType(data, 2, "MEAL", detail => new VallaRenMealRecord
            {
                Action = detail[0],
                RecordId = detail[2],
                Description = detail[6],
                MaxQty = Convert.ToInt32(detail[7]),
                ClassCode = detail[8],
                BaseCode = detail[9],
                ProdCode = detail[10],
                SizeCode = detail[11],
                ToppCode = detail[12],
                CnptCode = detail[13],
                BustCode = detail[14],
                AllowHalfHalf = detail[15],
                NumFreeTopps = Convert.ToInt32(detail[16]),
                MaxNumTopps = Convert.ToInt32(detail[17]),
                RuleID = detail[2].Remove(detail[2].Length - 2).Replace("MEAL", ""),
            });

            // CNST rows feed two lookups: the "ADD ON" key names the add-on product id, and rows
            // with RefTable "PROD" name products that ParseMenu removes.
            var CNSTRecord = GetDataForType(data, 2, "CNST", detail => new VallaRenCNSTRecord
            {
                Action = detail[0],
                RecordId = detail[2],
                LookupKey = detail[3],
                Value = detail[4],
                Description = detail[6],
                RefTable = detail[7],
            });

            // Lists keep file order within each type. ParseMenu later removes entries from the
            // PROD list held here, which is why each caller works on its own freshly parsed set.
            return new SusRecords(BaseRecord, ToppRecord, PgrpRecord, SizeRecord, CLSSR, PROD, RULE, MPRC, CmboRecord, MealRecord, CNSTRecord);
        }

        /// <summary>
        /// Writes the product, base, size and topping tree from NormalizeItems as indented JSON.
        /// Unlike ParseMenu, no product is removed first, so type 4 products and products named in
        /// CNST appear here too.
        /// </summary>
        public void OutputNormalizedMenu(string outputPath)
        {
            var susRecords = this.ParseRecords();
            var productRecords = susRecords.PROD;
            var sizeRecords = susRecords.SizeRecord;
            var baseRecords = susRecords.BaseRecord;
            var toppingRecords = susRecords.ToppRecord;
            var mprcRecords = susRecords.MPRC;
            var cmboRecords = susRecords.CmboRecord;
            // Null when no CNST row has the "ADD ON" key. Parsed ProdId fields are never null, so
            // with a null add-on id no MPRC row matches as an add-on price and toppings fall back
            // to their own rows.
            string defaultAddOnProductId = GetAddonProduct(susRecords.CNSTRecord);

            var normalizedJsonData = JsonSerializer.Serialize(NormalizeItems(productRecords, sizeRecords, baseRecords, toppingRecords, mprcRecords, cmboRecords, defaultAddOnProductId), new JsonSerializerOptions { WriteIndented = true });
            // Path.Combine returns outputPath unchanged when it is absolute, so only a relative
            // path lands under the current directory. File.WriteAllText replaces any existing file
            // at that path.
            File.WriteAllText(Path.Combine(Environment.CurrentDirectory, outputPath), normalizedJsonData);
        }

        /// <summary>
        /// Parses once and hands each record list to ExportData.ExportCsv with the same combined
        /// path and a lower-case type tag. It builds no catalog and leaves ItemModifierGroupMapping
        /// untouched, so it can run before or after ParseMenu.
        /// </summary>
        public void OutputCsvs(string outputPath)
        {
            var susRecords = this.ParseRecords();
            var BaseRecord = susRecords.BaseRecord;
            var ToppRecord = susRecords.ToppRecord;
            var PgrpRecord = susRecords.PgrpRecord;
            var SizeRecord = susRecords.SizeRecord;
            var CLSSR = susRecords.CLSSR;
            var PROD = susRecords.PROD;
            var RULE = susRecords.RULE;
            var MPRC = susRecords.MPRC;
            var CmboRecord = susRecords.CmboRecord;
            var MealRecord = susRecords.MealRecord;
            var CNSTRecord = susRecords.CNSTRecord;
            var FullPath = Path.Combine(Environment.CurrentDirectory, outputPath);
            ExportData.ExportCsv<VallaRenBaseRecord>(FullPath, BaseRecord, "base");
            ExportData.ExportCsv<VallaRenToppRecord>(FullPath, ToppRecord, "topp");
            ExportData.ExportCsv<VallaRenPgrpRecord>(FullPath, PgrpRecord, "pgrp");
            ExportData.ExportCsv<VallaRenSizeRecord>(FullPath, SizeRecord, "size");
            ExportData.ExportCsv<VallaRenCLSSRecord>(FullPath, CLSSR, "clss");
            ExportData.ExportCsv<VallaRenPRODRecord>(FullPath, PROD, "prod");
            ExportData.ExportCsv<VallaRenRULERecord>(FullPath, RULE, "rule");
            ExportData.ExportCsv<VallaRenMPRCRecord>(FullPath, MPRC, "mprc");
            ExportData.ExportCsv<VallaRenCmboRecord>(FullPath, CmboRecord, "cmbo");
            ExportData.ExportCsv<VallaRenMealRecord>(FullPath, MealRecord, "meal");
            ExportData.ExportCsv<VallaRenCNSTRecord>(FullPath, CNSTRecord, "cnst");
        }

        /// <summary>
        /// Returns the Value of the first CNST row whose LookupKey is exactly "ADD ON", or null
        /// when there is none. Later rows with the same key are ignored.
        /// </summary>
        private static string GetAddonProduct(List<VallaRenCNSTRecord> CNSTRecord)
        {
            return CNSTRecord.FirstOrDefault(x => x.LookupKey == "ADD ON")?.Value;
        }

        /// <summary>
        /// Builds the full catalog in one pass: shared modifier codes and the coverage group first,
        /// then one category per CLSS record with its items and groups, then combos. Global pieces
        /// come first so that topping items and groups built later can refer to them by id.
        /// </summary>
        public PosCatalog ParseMenu()
        {
            var susRecords = ParseRecords();
            var productRecords = susRecords.PROD;
            var sizeRecords = susRecords.SizeRecord;
            var baseRecords = susRecords.BaseRecord;
            var toppingRecords = susRecords.ToppRecord;
            var modifierRecords = susRecords.PgrpRecord;
            var categoryRecords = susRecords.CLSSR;
            var PROD = susRecords.PROD;
            var RULE = susRecords.RULE;
            var mprcRecords = susRecords.MPRC;
            var cmboRecords = susRecords.CmboRecord;
            var mealRecords = susRecords.MealRecord;
            var CNSTRecord = susRecords.CNSTRecord;
            var menuBuilder = new MenuBuilder();

            // The "extra" and "no" codes are shared by every topping group; only their ids are
            // placed in the ModifierCodes lists further down.
            var modifierCodeExtra = new ModifierCode { Id = "extra", Name = "Extra", ModifierCodeBehavior = ModifierCodeBehavior.Multiple };
            menuBuilder.AddModifierCode(modifierCodeExtra);
            var modifierCodeNo = new ModifierCode { Id = "no", Name = "No", ModifierCodeBehavior = ModifierCodeBehavior.Single };
            menuBuilder.AddModifierCode(modifierCodeNo);
            // The light and extra sauce codes exist only when some topping record carries the
            // matching flag. If none does, the variable stays null and each sauce simply lists
            // fewer code ids.
            VallaRenToppRecord? susLightSauceRecord = toppingRecords.FirstOrDefault(z => z.IsLightSauce);
            ModifierCode? menuModifierCodeLightSauce = null;
            if (susLightSauceRecord != null)
            {
                // The code's Id is the topping record's RecordId, so the code and that topping
                // share an id string; its PosData carries the full topping record.
                menuModifierCodeLightSauce = new ModifierCode
                {
                    Id = susLightSauceRecord.RecordId,
                    Name = "Light",
                    ModifierCodeBehavior = ModifierCodeBehavior.MenuItemModifier,
                    PosData = JsonSerializer.Serialize(new SyreBexModifierPosData(susLightSauceRecord))
                };
                menuBuilder.AddModifierCode(menuModifierCodeLightSauce);
            }
            VallaRenToppRecord? susExtraSauceRecord = toppingRecords.FirstOrDefault(z => z.IsExtraSauce);
            ModifierCode? menuModifierCodeExtraSauce = null;
            if (susExtraSauceRecord != null)
            {
                menuModifierCodeExtraSauce = new ModifierCode
                {
                    Id = susExtraSauceRecord.RecordId,
                    Name = "Extra",
                    ModifierCodeBehavior = ModifierCodeBehavior.MenuItemModifier,
                    PosData = JsonSerializer.Serialize(new SyreBexModifierPosData(susExtraSauceRecord))
                };
                menuBuilder.AddModifierCode(menuModifierCodeExtraSauce);
            }

            // Keys are trimmed ClassIds, while lookups elsewhere use untrimmed ids.
            var classIdGroup = baseRecords.GroupBy(x => x.ClassId).ToDictionary(x => x.Key.Trim(), x => x.ToList());
            var baseRecordsGroupedByClassId = toppingRecords.GroupBy(x => x.ClassId).ToDictionary(x => x.Key.Trim(), x => x.ToList());
            var sizeRecordsGroupedByClassId = sizeRecords.GroupBy(x => x.ClassId).ToDictionary(x => x.Key.Trim(), x => x.ToList());
            // Holds only the coverage group. Its keys become the ModifierGroupIds of regular
            // topping items in class "001", which attaches the coverage choice to each such
            // topping.
            var itemGroup = new Dictionary<string, ModifierGroup>();
            // One zero-price entry per coverage option; the list then becomes the coverage group's
            // modifier list.
            var prices = new List<VallaRenPriceMapping>();

            // Coverage items all price at 0. The "full" one becomes the default in the group
            // below.
            foreach (var coverageOption in VallaRenMenuConstants.CoverageOptions)
            {
                string menuItemId = coverageOption.Id;
                prices.Add(new VallaRenPriceMapping
                {
                    RecordId = menuItemId,
                    Price = 0,
                });

                // Coverage items are modifier items with no groups of their own. They are added
                // once here and reached from every topping that links the coverage group, rather
                // than being rebuilt per product.
                var menuItemCoverageOption = new MenuItem
                {
                    Id = menuItemId,
                    Name = coverageOption.Name ?? "",
                    Price = 0,
                    ShortDescription = string.Empty,
                    LongDescription = string.Empty,
                    ImagePath = string.Empty,
                    ModifierGroupIds = { Enumerable.Empty<string>() },
                    IsModifier = true,
                };
                menuBuilder.AddItem(menuItemCoverageOption);
            }

            // Min and max aggregate of 1 force exactly one coverage choice wherever this group is
            // shown, and the default makes that choice without user input.
            var coverageModifierGroup = new ModifierGroup
            {
                Id = VallaRenMenuConstants.CoverageModifierGroupId,
                Name = "Coverage",
                MaxAggregateCount = 1,
                MinAggregateCount = 1,
                MaxSelectionCount = 0,
                MinSelectionCount = 0,
                DomainSpecificAttributes = new ModifierGroupDomainSpecificAttributes
                {
                    PizzaAttributes = new ModifierGroupPizzaSpecificAttributes
                    {
                        Type = ModifierGroupPizzaSpecificAttributes.Types.ModifierGroupPizzaSpecificType.Coverageroleexception,
                    },
                },
                Modifiers = { prices.Select(x => new Modifier { MenuItemId = x.RecordId, Price = x?.Price ?? 0, MaxQuantity = 1, IsDefault = x.RecordId == "full" }).ToList() },
            };
            menuBuilder.AddModifierGroup(coverageModifierGroup);
            // TryAdd leaves the dictionary unchanged if the id is already present; at this point
            // the coverage group is its only entry.
            itemGroup.TryAdd(coverageModifierGroup.Id, coverageModifierGroup);

            // Same lookup as in OutputNormalizedMenu. NormalizeItems uses it to find add-on price
            // rows for toppings that lack their own row.
            var defaultAddOnProductId = GetAddonProduct(CNSTRecord);

            // Ignore items with type 4
            HashSet<string> overridedItemIds = new HashSet<string>()
            {
                "010"
            };
            // Removes type 4 products, and products whose id is listed as a PROD value in CNST,
            // except "010". This also mutates susRecords.PROD, so the combo builder sees the
            // filtered list.
            productRecords.RemoveAll(x => x.Type == 4 || CNSTRecord.Exists(z => z.RefTable == "PROD" && z.Value == x.ProdID && !overridedItemIds.Contains(z.Value)));

            // Products are grouped by ClassId without trimming. The loop below looks up this
            // dictionary by each category's ClassId, and a category with no products gets no
            // items.
            var susMenuItemsByClassId = NormalizeItems(productRecords, sizeRecords, baseRecords, toppingRecords, mprcRecords, cmboRecords, defaultAddOnProductId).GroupBy(x => x.ProductRecord.ClassId).ToDictionary(x => x.Key, x => x.ToList());

            foreach (var category in categoryRecords)
            {
                // The CLSS RecordId, not the ClassId, becomes the category id. Items are linked to
                // the category by adding their ids to MenuItemIds.
                string categoryGroupId = category.RecordId;
                var menuItemCategory = new MenuCategory
                {
                    Id = categoryGroupId,
                    Name = category.LongDescription,
                    Description = category.Description,
                    ImagePath = string.Empty,
                };
                menuBuilder.AddCategory(menuItemCategory);


                // Every class other than crust "001" gets generic base and size groups. "001" gets
                // the crust, size, sauce, cheese and topping tree.
                if (category.ClassId != "001")
                {
                    foreach (var susMenuItem in susMenuItemsByClassId.GetValueOrDefault(category.ClassId, new List<SusMenuItem>()))
                    {
                        // MapItem sets the price from the product's "000" base, size and topping
                        // MPRC row and stores product, class and those rows in PosData. The
                        // branches below may add a size price to this value or replace PosData.
                        var menuItem = MapItem(susMenuItem.ProductRecord, category, mprcRecords);
                        // Add throws on a duplicate RecordId, so each product must appear once
                        // across all categories. The mapping is later read by menuItem.Id, which
                        // equals this RecordId.
                        ItemModifierGroupMapping.Add(susMenuItem.ProductRecord.RecordId, new ItemBaseSizeToppingModifierGroupMapping());

                        menuItemCategory.MenuItemIds.Add(menuItem.Id);
                        menuBuilder.AddItem(menuItem);
                        // Here ProdId is the full PROD RecordId, while the class "001" branch uses
                        // the short ProdID, so group and item ids built from it differ in form
                        // between the two branches.
                        string ProdId = susMenuItem.ProductRecord.RecordId;

                        // NormalizeItems attaches bases only for classes that have BASE rows with
                        // DisplayInOE "Y". Classes without such bases skip this block and rely on
                        // the baseless sizes handled next.
                        if (susMenuItem.Bases.Count > 0)
                        {
                            var modifiers = new List<Modifier>();

                            // single base with no toppings
                            if (susMenuItem.Bases.Where(z => z.Sizes.Count > 0).Count() == 1)
                            {
                                // Exactly one base has priced sizes here, so the null-forgiving
                                // FirstOrDefault always finds it; bases without sizes are ignored
                                // both in the count and here.
                                var baseOption = susMenuItem.Bases.FirstOrDefault(z => z.Sizes.Count > 0)!;

                                // single base with no toppings so there's no point in crating modifier groups
                                if (baseOption.Sizes.Count == 1 && baseOption.Sizes.FirstOrDefault()?.Toppings.Count == 0)
                                {
                                    // The size choice is folded into the item: PosData is rebuilt
                                    // with the base and the only size, and no group is created.
                                    // For example a product price of 500 plus a no-topping size
                                    // price of 250 gives 750.
                                    var cs = JsonSerializer.Deserialize<SyreBexMenuItemPosData>(menuItem.PosData);
                                    menuItem.PosData = JsonSerializer.Serialize(new SyreBexMenuItemPosData(
                                        cs.ProductRecord,
                                        cs.ClassRecord,
                                        cs.PriceRecords,
                                        baseOption.BaseRecord,
                                        baseOption.Sizes.FirstOrDefault()?.SizeRecord
                                    ));

                                    menuItem.Price += GetPrice(baseOption.Sizes.FirstOrDefault()?.NoToppingPrice);
                                }
                                else
                                {
                                    // With several sizes, or toppings on the only size, one Size
                                    // group is built for the item. CreateSizeOptions adds each
                                    // size item to the builder and, for sizes with toppings, a
                                    // Toppings group under it.
                                    var sizeModifierGroup = new ModifierGroup
                                    {
                                        Id = $"size-{category.ClassId}-{ProdId}",
                                        Name = "Size",
                                        MaxAggregateCount = 1,
                                        MinAggregateCount = 1,
                                        MaxSelectionCount = 0,
                                        MinSelectionCount = 0,
                                    };
                                    sizeModifierGroup.Modifiers.AddRange(CreateSizeOptions(baseOption.Sizes, susMenuItem, menuBuilder, category, ProdId));

                                    menuBuilder.AddModifierGroup(sizeModifierGroup);
                                    menuItem.ModifierGroupIds.Add(sizeModifierGroup.Id);
                                    // Records the single base as the default, since no base group
                                    // lets the user pick it.
                                    PatchMenuItemPosData<SyreBexMenuItemPosData>(menuBuilder, menuItem.Id, existingData =>
                                    {
                                        return existingData with
                                        {
                                            DefaultBaseRecord = baseOption.BaseRecord,
                                        };
                                    });

                                    // The indexer uses menuItem.Id, which equals the RecordId
                                    // added to the mapping above, so the entry always exists here.
                                    ItemModifierGroupMapping[menuItem.Id].SizeModifierGroupIds.Add(sizeModifierGroup.Id);
                                }
                            }
                            else
                            {
                                // Each base with sizes either folds its single plain size into the
                                // item or becomes a base modifier item with its own Size group;
                                // bases with no priced sizes add nothing.
                                foreach (var baseOption in susMenuItem.Bases)
                                {
                                    if (baseOption.Sizes.Count > 0)
                                    {
                                        if (baseOption.Sizes.Count == 1 && baseOption.Sizes.FirstOrDefault()?.Toppings.Count == 0)
                                        {
                                            // Unlike the single-base branch, no default base is
                                            // stored here, because several bases exist.
                                            var cs = JsonSerializer.Deserialize<SyreBexMenuItemPosData>(menuItem.PosData);
                                            menuItem.PosData = JsonSerializer.Serialize(new SyreBexMenuItemPosData(
                                                cs.ProductRecord,
                                                cs.ClassRecord,
                                                cs.PriceRecords,
                                                null,
                                                baseOption.Sizes.FirstOrDefault()?.SizeRecord
                                            ));

                                            // Adds this base's no-topping size price to the item
                                            // price, the same way as in the single-base case.
                                            menuItem.Price += GetPrice(baseOption.Sizes.FirstOrDefault()?.NoToppingPrice);
                                        }
                                        else
                                        {
                                            // The id joins the base RecordId and the product
                                            // RecordId, for example "BASE012001-PROD045001", so
                                            // the same base gets a separate item for each product.
                                            var modifier = new MenuItem
                                            {
                                                Id = baseOption.BaseRecord.RecordId + "-" + ProdId,
                                                PosData = JsonSerializer.Serialize(new SyreBexModifierPosData(null, baseOption.BaseRecord)),
                                                Name = baseOption.BaseRecord.LongDescription,
                                                Price = 0,
                                                ShortDescription = baseOption.BaseRecord.Description,
                                                LongDescription = baseOption.BaseRecord.Description,
                                                ImagePath = string.Empty,
                                                ModifierGroupIds = { Enumerable.Empty<string>() },
                                                IsModifier = true,
                                            };
                                            // The Size group id includes the base, so each base's
                                            // sizes form their own group hanging under that base's
                                            // item.
                                            var sizeModifierGroup = new ModifierGroup
                                            {
                                                Id = $"size-{category.ClassId}-{baseOption.BaseRecord.RecordId}-{ProdId}",
                                                Name = "Size",
                                                MaxAggregateCount = 1,
                                                MinAggregateCount = 1,
                                                MaxSelectionCount = 0,
                                                MinSelectionCount = 0,
                                            };
                                            ItemModifierGroupMapping[menuItem.Id].SizeModifierGroupIds.Add(sizeModifierGroup.Id);
                                            modifier.ModifierGroupIds.Add(sizeModifierGroup.Id);
                                            menuBuilder.AddModifierGroup(sizeModifierGroup);
                                            // CreateSizeOptions adds the size items and any
                                            // Toppings groups to the builder while this group's
                                            // modifier list is being filled.
                                            sizeModifierGroup.Modifiers.AddRange(CreateSizeOptions(baseOption.Sizes, susMenuItem, menuBuilder, category, ProdId));
                                            menuBuilder.AddItem(modifier);
                                            // Base modifiers are never default, so with a min
                                            // aggregate of 1 the user must pick a base explicitly
                                            // each time.
                                            modifiers.Add(new Modifier
                                            {
                                                MenuItemId = baseOption.BaseRecord.RecordId + "-" + ProdId,
                                                Price = 0,
                                                MaxQuantity = 1,
                                                IsDefault = false
                                            });
                                        }
                                    }
                                }

                                // This group is added even when it gets no modifiers, for example
                                // when every base has a single size and no toppings.
                                var baseModifierGroup = new ModifierGroup
                                {
                                    Id = $"base-{category.ClassId}-{ProdId}",
                                    Name = "Base",
                                    MaxAggregateCount = 1,
                                    MinAggregateCount = 1,
                                    MaxSelectionCount = 0,
                                    MinSelectionCount = 0,
                                    Modifiers = { modifiers },
                                };
                                ItemModifierGroupMapping[menuItem.Id].BaseModifierGroupIds.Add(baseModifierGroup.Id);
                                menuBuilder.AddModifierGroup(baseModifierGroup);
                                menuItem.ModifierGroupIds.Add(baseModifierGroup.Id);
                            }
                        }

                        // sizes without base
                        if (susMenuItem.Sizes.Count() > 0)
                        {
                            var sizeGroup = new ModifierGroup
                            {
                                Id = $"size-{category.ClassId}-{ProdId}",
                                Name = "Size",
                                MaxAggregateCount = 1,
                                MinAggregateCount = 1,
                                MaxSelectionCount = 0,
                                MinSelectionCount = 0
                            };
                            ItemModifierGroupMapping[menuItem.Id].SizeModifierGroupIds.Add(sizeGroup.Id);
                            
                            sizeGroup.Modifiers.AddRange(CreateSizeOptions(susMenuItem.Sizes, susMenuItem, menuBuilder, category, ProdId));
                            menuBuilder.AddModifierGroup(sizeGroup);
                            menuItem.ModifierGroupIds.Add(sizeGroup.Id);
                        }
                    }
                }
                else if (category.ClassId == "001")
                {
                    foreach (var susMenuItem in susMenuItemsByClassId.GetValueOrDefault(category.ClassId, new List<SusMenuItem>()))
                    {
                        // Collects each base that gets a Size group; after the loop these become
                        // the choices of the Crust & Size group.
                        var addBaseGroup = new List<SusBaseOption>();
                        var crustProduct = susMenuItem.ProductRecord;
                        var menuItem = MapItem(susMenuItem.ProductRecord, category, mprcRecords);
                        ItemModifierGroupMapping.Add(susMenuItem.ProductRecord.RecordId, new ItemBaseSizeToppingModifierGroupMapping());
                        // In this branch ProdId is the short id, such as "045", which is the form
                        // CMBO rows use, so default toppings can be matched.
                        var ProdId = crustProduct.ProdID;
                        // For "melt" products, sauce, cheese and topping groups are skipped; only
                        // crust and size are offered.
                        bool isMelt = menuItem.Name.Contains("melt", StringComparison.OrdinalIgnoreCase);
                        // The DisplayInOE filter repeats the one in NormalizeItems, so every base
                        // here already passed it.
                        foreach (var baseOption in susMenuItem.Bases.Where(z => z.BaseRecord.DisplayInOE == "Y"))
                        {
                            if (baseOption.Sizes.Count > 0)
                            {
                                addBaseGroup.Add(baseOption);
                                // One Size group per crust base, typed CrustSize. It is linked to
                                // the base item and added to the builder only after all its size
                                // modifiers are in.
                                var sizeModifierGroup = new ModifierGroup()
                                {
                                    Id = $"size-crust-{category.ClassId}-{baseOption.BaseRecord.RecordId}-{ProdId}",
                                    Name = "Size",
                                    MaxAggregateCount = 1,
                                    MinAggregateCount = 1,
                                    MaxSelectionCount = 0,
                                    MinSelectionCount = 0,
                                    DomainSpecificAttributes = new ModifierGroupDomainSpecificAttributes
                                    {
                                        PizzaAttributes = new ModifierGroupPizzaSpecificAttributes
                                        {
                                            Type = ModifierGroupPizzaSpecificAttributes.Types.ModifierGroupPizzaSpecificType.CrustSize
                                        }
                                    }
                                };
                                ItemModifierGroupMapping[menuItem.Id].SizeModifierGroupIds.Add(sizeModifierGroup.Id);
                                // The id comes from GetBaseModifierId so the Crust & Size group
                                // can name this item later without keeping a reference to it.
                                var baseModifierMenuItem = new MenuItem()
                                {
                                    Id = GetBaseModifierId(ProdId, baseOption),
                                    PosData = JsonSerializer.Serialize(new SyreBexModifierPosData(null, baseOption.BaseRecord)),
                                    Name = baseOption.BaseRecord.LongDescription,
                                    Price = 0,
                                    ShortDescription = baseOption.BaseRecord.Description,
                                    LongDescription = baseOption.BaseRecord.Description,
                                    ImagePath = string.Empty,
                                    IsModifier = true,
                                };

                                if (baseOption.Sizes.Count > 0)
                                {
                                    foreach (var sizeOption in baseOption.Sizes)
                                    {
                                        // A size with no price rows is skipped, which leaves the
                                        // crust's size group without it.
                                        if (sizeOption.PricesForBaseAndSize.Count() != 0)
                                        {
                                            var sizeRecord = sizeOption.SizeRecord;

                                            // Size item ids include base, size and product, so
                                            // each crust size has its own item and its own sauce,
                                            // cheese and topping groups. The price is the size's
                                            // no-topping MPRC price, or 0 when there is none.
                                            var sizeRecordMenuItem = new MenuItem()
                                            {
                                                Id = $"size-{baseOption.BaseRecord.RecordId}-{sizeRecord.RecordId}-{ProdId}",
                                                PosData = JsonSerializer.Serialize(new SyreBexModifierPosData(null, null, sizeRecord)),
                                                Name = sizeRecord.LongDescription,
                                                Price = GetPrice(sizeOption.NoToppingPrice),
                                                ShortDescription = sizeRecord.Description,
                                                LongDescription = sizeRecord.Description,
                                                ImagePath = string.Empty,
                                                IsModifier = true
                                            };
                                            // A size is preselected only when the base offers just
                                            // one size. Otherwise the user must choose, since the
                                            // group's min aggregate is 1.
                                            sizeModifierGroup.Modifiers.Add(new Modifier
                                            {
                                                MenuItemId = $"size-{baseOption.BaseRecord.RecordId}-{sizeRecord.RecordId}-{ProdId}",
                                                Price = sizeRecordMenuItem.Price,
                                                MaxQuantity = 1,
                                                IsDefault = baseOption.Sizes.Count == 1
                                            });

                                            menuBuilder.AddItem(sizeRecordMenuItem);

                                            if (!isMelt)
                                            {
                                                // create toppings
                                                var toppings = sizeOption.Toppings;

                                                if (toppings.Count > 0)
                                                {
                                                    var addSauceGroup = new List<VallaRenPriceMapping>();
                                                    var addCheeseGroup = new List<VallaRenPriceMapping>();
                                                    // Sauces are category "S", and cheeses are matched
                                                    // by Description against the cheese list. The
                                                    // topping loop below excludes both.
                                                    foreach (var susTopping in toppings.Where(z => z.ToppingRecord.Category == "S" || cheeseList.Contains(z.ToppingRecord.Description)))
                                                    {
                                                        // A topping with no add-on price row is never
                                                        // offered as a sauce or cheese choice.
                                                        if (!susTopping.ToppingRecord.ShouldHide && susTopping.AddonPrice != null)
                                                        {
                                                            // ToppId here is RecordIdCode; it is compared with
                                                            // CMBO ToppCode to decide whether this sauce or
                                                            // cheese is preselected.
                                                            var ToppId = susTopping.ToppingRecord.RecordIdCode;
                                                            // A topping is marked default when a CMBO row links
                                                            // this class, product and topping code.
                                                            var isDefaultCmboRecord = cmboRecords.Exists(z => z.ClassCode == category.ClassId && z.ProdId == ProdId && z.ToppCode == ToppId);
                                                            // This price comes from the fallback order in
                                                            // CreateSusToppingOption and is used both for the
                                                            // menu item and for the group modifier.
                                                            var toppingPrice = susTopping.Price;

                                                            if (susTopping.ToppingRecord.Category == "S")
                                                            {
                                                                addSauceGroup.Add(new VallaRenPriceMapping
                                                                {
                                                                    RecordId = susTopping.ToppingRecord.RecordId,
                                                                    Price = toppingPrice,
                                                                    IsDefault = isDefaultCmboRecord,
                                                                });
                                                            }
                                                            else
                                                            {
                                                                addCheeseGroup.Add(new VallaRenPriceMapping
                                                                {
                                                                    RecordId = susTopping.ToppingRecord.RecordId,
                                                                    Price = toppingPrice,
                                                                    IsDefault = isDefaultCmboRecord,
                                                                });
                                                            }

                                                            // The item id is the topping RecordId alone, not
                                                            // tied to size or product, so each size and product
                                                            // offering this topping adds an item with the same
                                                            // id. Its POS data starts with an empty list of
                                                            // default records, which UpdateMenuItemPosData
                                                            // fills.
                                                            var toppingMenuItem = new MenuItem
                                                            {
                                                                Id = susTopping.ToppingRecord.RecordId,
                                                                PosData = JsonSerializer.Serialize(new SyreBexModifierPosData(susTopping.ToppingRecord, null, null, new List<VallaRenModifierRecord>())),
                                                                Name = susTopping.ToppingRecord.LongDescription,
                                                                Price = toppingPrice,
                                                                ShortDescription = susTopping.ToppingRecord.Description,
                                                                LongDescription = susTopping.ToppingRecord.Description,
                                                                ImagePath = string.Empty,
                                                                ModifierGroupIds = { Enumerable.Empty<string>() },
                                                                IsModifier = true
                                                            };

                                                            menuBuilder.AddItem(toppingMenuItem);
                                                        }
                                                    }

                                                    // Reached when at least one sauce or cheese survived
                                                    // the filters; only then are the wrapper placeholder
                                                    // and its group created.
                                                    if (addSauceGroup.Count > 0 || addCheeseGroup.Count > 0)
                                                    {
                                                        var modifierGroupIds = new List<string>();
                                                        // Built from the real cheeses first; the Regular
                                                        // Cheese placeholder is put in front of them once
                                                        // its item exists.
                                                        var modifierCheeseGroup = new ModifierGroup
                                                        {
                                                            Id = $"cheese-{category.ClassId}-{sizeRecord.RecordId}-{ProdId}",
                                                            Name = "Select Cheese",
                                                            MaxAggregateCount = 1,
                                                            MinAggregateCount = 1,
                                                            MaxSelectionCount = 0,
                                                            MinSelectionCount = 0,
                                                            DomainSpecificAttributes = new ModifierGroupDomainSpecificAttributes
                                                            {
                                                                PizzaAttributes = new ModifierGroupPizzaSpecificAttributes
                                                                {
                                                                    Type = ModifierGroupPizzaSpecificAttributes.Types.ModifierGroupPizzaSpecificType.Cheeses
                                                                }
                                                            },
                                                            Modifiers = { addCheeseGroup.Select(x => new Modifier { MenuItemId = x.RecordId, Price = x?.Price ?? 0, MaxQuantity = 1, IsDefault = x.IsDefault }).ToList() }
                                                        };

                                                        // Always placed first and default, so "Regular
                                                        // Cheese" is chosen unless another cheese is picked.
                                                        var regularCheesePlaceHolderMenuItem = new MenuItem
                                                        {
                                                            Id = $"regular-cheese-{category.ClassId}-{ProdId}",
                                                            Name = "Regular Cheese",
                                                            PosData = JsonSerializer.Serialize(new SyreBexModifierPosData(null, null, null, new List<VallaRenModifierRecord>())),
                                                            Price = 0,
                                                            ShortDescription = string.Empty,
                                                            LongDescription = string.Empty,
                                                            ImagePath = string.Empty,
                                                            IsModifier = true,
                                                        };
                                                        menuBuilder.AddItem(regularCheesePlaceHolderMenuItem);

                                                        var regularCheeseModifier = new Modifier
                                                        {
                                                            MenuItemId = regularCheesePlaceHolderMenuItem.Id,
                                                            Price = 0,
                                                            MaxQuantity = 1,
                                                            IsDefault = true,
                                                        };

                                                        // Insert at index 0 places the placeholder ahead of
                                                        // the real cheeses in the group's order.
                                                        modifierCheeseGroup.Modifiers.Insert(0, regularCheeseModifier);


                                                        // The placeholder alone makes a count of 1, so the
                                                        // cheese group is added only if at least one real
                                                        // cheese exists.
                                                        if (modifierCheeseGroup.Modifiers.Count > 1)
                                                        {
                                                            menuBuilder.AddModifierGroup(modifierCheeseGroup);
                                                            // Each modifier item was added to the builder before
                                                            // this loop, which matters because
                                                            // UpdateMenuItemPosData finds items only by id in
                                                            // the builder and silently skips unknown ids. Only
                                                            // defaults are recorded, so here at least the
                                                            // placeholder is.
                                                            foreach (var modifier in modifierCheeseGroup.Modifiers)
                                                            {
                                                                UpdateMenuItemPosData(menuBuilder, modifier.MenuItemId, modifierCheeseGroup.Id, modifier.IsDefault);
                                                            }
                                                            // Collects the ids that the Sauce & Cheese
                                                            // placeholder will open.
                                                            modifierGroupIds.Add(modifierCheeseGroup.Id);
                                                        }
                                                        if (addSauceGroup.Count > 0)
                                                        {
                                                            // A sauce is default when it is the only sauce or
                                                            // when a CMBO row names it. Each sauce's
                                                            // ModifierCodes lists the light and extra sauce code
                                                            // ids; OfType<string> drops whichever is null, so
                                                            // with no light sauce record only the extra sauce id
                                                            // remains.
                                                            var addSauceModifierGroup = new ModifierGroup
                                                            {
                                                                Id = $"sauce-{category.ClassId}-{sizeRecord.RecordId}-{ProdId}",
                                                                Name = "Select Sauce",
                                                                MaxAggregateCount = 1,
                                                                MinAggregateCount = 1,
                                                                MaxSelectionCount = 0,
                                                                MinSelectionCount = 0,
                                                                DomainSpecificAttributes = new ModifierGroupDomainSpecificAttributes
                                                                {
                                                                    PizzaAttributes = new ModifierGroupPizzaSpecificAttributes
                                                                    {
                                                                        Type = ModifierGroupPizzaSpecificAttributes.Types.ModifierGroupPizzaSpecificType.Cheeses
                                                                    }
                                                                },
                                                                Modifiers = { addSauceGroup.Select(x => new Modifier { MenuItemId = x.RecordId, Price = x?.Price ?? 0, MaxQuantity = 1, IsDefault = addSauceGroup.Count == 1 || x.IsDefault }).ToList() },
                                                                ModifierCodes = { addSauceGroup.Select(x => new ModifierGroupModifierCode { ModifierMenuItemId = x.RecordId, ModifierCodeIds = { new List<string> { menuModifierCodeLightSauce?.Id, menuModifierCodeExtraSauce?.Id }.OfType<string>() } }) }
                                                            };
                                                            // Only sauce and topping groups go into the
                                                            // mapping's topping list; cheese, cut option and
                                                            // special instruction groups are not recorded there,
                                                            // so MenuComboBuilder never receives them through
                                                            // the mapping.
                                                            ItemModifierGroupMapping[menuItem.Id].ToppingModifierGroupIds.Add(addSauceModifierGroup.Id);
                                                            menuBuilder.AddModifierGroup(addSauceModifierGroup);
                                                            foreach (var modifier in addSauceModifierGroup.Modifiers)
                                                            {
                                                                UpdateMenuItemPosData(menuBuilder, modifier.MenuItemId, addSauceModifierGroup.Id, modifier.IsDefault);
                                                            }
                                                            modifierGroupIds.Add(addSauceModifierGroup.Id);
                                                        }

                                                        // Wraps the cheese and sauce groups in one default
                                                        // placeholder so the size shows a single "Sauce &
                                                        // Cheese" entry.
                                                        var sauceCheeseGroupPlaceHolderMenuItem = new MenuItem
                                                        {
                                                            Id = $"saucecheese-{category.ClassId}-{sizeRecord.RecordId}-{ProdId}",
                                                            Name = "Sauce & Cheese",
                                                            Price = 0,
                                                            ShortDescription = string.Empty,
                                                            LongDescription = string.Empty,
                                                            ImagePath = string.Empty,
                                                            IsModifier = true,
                                                        };
                                                        // At least one group id is always present here:
                                                        // either the cheese group passed its count check,
                                                        // which any real cheese ensures, or a sauce group
                                                        // exists.
                                                        sauceCheeseGroupPlaceHolderMenuItem.ModifierGroupIds.AddRange(modifierGroupIds);
                                                        menuBuilder.AddItem(sauceCheeseGroupPlaceHolderMenuItem);

                                                        // A single default modifier with min aggregate 1, so
                                                        // the wrapper is always selected and the nested
                                                        // cheese and sauce groups open from it.
                                                        var sauceCheeseModifierGroup = new ModifierGroup
                                                        {
                                                            Id = $"sauce-cheese-{category.ClassId}-{sizeRecord.RecordId}-{ProdId}",
                                                            Name = "Sauce & Cheese",
                                                            MaxAggregateCount = 1,
                                                            MinAggregateCount = 1,
                                                            MaxSelectionCount = 0,
                                                            MinSelectionCount = 0,
                                                            DomainSpecificAttributes = new ModifierGroupDomainSpecificAttributes
                                                            {
                                                                PizzaAttributes = new ModifierGroupPizzaSpecificAttributes
                                                                {
                                                                    Type = ModifierGroupPizzaSpecificAttributes.Types.ModifierGroupPizzaSpecificType.Cheeses
                                                                }
                                                            },
                                                            Modifiers =
                                                            {
                                                                new Modifier
                                                                {
                                                                    MenuItemId = sauceCheeseGroupPlaceHolderMenuItem.Id,
                                                                    Price = 0,
                                                                    MaxQuantity = 1,
                                                                    IsDefault = true
                                                                }
                                                             }
                                                        };
                                                        menuBuilder.AddModifierGroup(sauceCheeseModifierGroup);
                                                        // The wrapper group hangs off the size item, so
                                                        // sauce and cheese choices change with the chosen
                                                        // size.
                                                        sizeRecordMenuItem.ModifierGroupIds.Add(sauceCheeseModifierGroup.Id);
                                                    }
                                                }

                                                var toppingsOrDefault = sizeOption.Toppings;
                                                // Id of the outer Toppings wrapper group; the inner
                                                // group built below uses "toppings-group-" instead,
                                                // so the two never share an id.
                                                var toppingGroupId = $"topping-{category.ClassId}-{sizeRecord.RecordId}-{ProdId}";

                                                if (toppingsOrDefault.Count > 0)
                                                {
                                                    var addCutGroup = new List<VallaRenPriceMapping>();
                                                    var addSpecialGroup = new List<VallaRenPriceMapping>();
                                                    var addToppingGroup = new List<VallaRenPriceMapping>();
                                                    var cutGroupModifierCode = new List<ModifierGroupModifierCode>();
                                                    var specialModifierCode = new List<ModifierGroupModifierCode>();
                                                    var toppingGroupModifierCode = new List<ModifierGroupModifierCode>();

                                                    // Sauces, cheeses and light or extra sauce toppings
                                                    // are left out here because they appear as sauce or
                                                    // cheese choices or as sauce modifier codes.
                                                    foreach (var susTopping in toppingsOrDefault.Where(z => z.ToppingRecord.Category != "S" && !cheeseList.Contains(z.ToppingRecord.Description) && !z.ToppingRecord.IsExtraOrLightSauce))
                                                    {
                                                        if (!susTopping.ToppingRecord.ShouldHide)
                                                        {
                                                            // For example "TOPP045001" becomes "045". Unlike the
                                                            // sauce path, this uses RecordId rather than
                                                            // RecordIdCode.
                                                            var ToppId = susTopping.ToppingRecord.RecordId.Remove(susTopping.ToppingRecord.RecordId.Length - 3).Replace("TOPP", "");
                                                            // Same CMBO default check as for sauces, but matched
                                                            // with the ToppId cut from RecordId above.
                                                            var isDefaultComboRecord = cmboRecords.Exists(z => z.ClassCode == category.ClassId && z.ProdId == ProdId && z.ToppCode == ToppId);
                                                            var toppingPrice = susTopping.Price;
                                                            // The "Well Done" topping goes to Special
                                                            // Instruction and other cut options to Cut Options,
                                                            // both matched by exact text or flag. Everything
                                                            // else is a regular topping.
                                                            if (susTopping.ToppingRecord.LongDescription == "Well Done")
                                                            {
                                                                addSpecialGroup.Add(new VallaRenPriceMapping
                                                                {
                                                                    RecordId = susTopping.ToppingRecord.RecordId,
                                                                    Price = toppingPrice,
                                                                    IsDefault = isDefaultComboRecord,
                                                                });
                                                                // Products in removeCoverageOptionList, and cut
                                                                // options, only allow "No". Others allow "Extra" and
                                                                // "No".
                                                                specialModifierCode.Add(new ModifierGroupModifierCode { ModifierMenuItemId = susTopping.ToppingRecord.RecordId, ModifierCodeIds = { !susTopping.ToppingRecord.IsCutOption && !removeCoverageOptionList.Contains(crustProduct.RecordId) ? new []{ modifierCodeExtra.Id, modifierCodeNo.Id } : new []{ modifierCodeNo.Id} } });
                                                            }
                                                            else if (susTopping.ToppingRecord.IsCutOption)
                                                            {
                                                                addCutGroup.Add(new VallaRenPriceMapping
                                                                {
                                                                    RecordId = susTopping.ToppingRecord.RecordId,
                                                                    Price = toppingPrice,
                                                                    IsDefault = isDefaultComboRecord,
                                                                });
                                                                // In this branch IsCutOption is true, so the
                                                                // condition always picks the "No" code alone.
                                                                cutGroupModifierCode.Add(new ModifierGroupModifierCode { ModifierMenuItemId = susTopping.ToppingRecord.RecordId, ModifierCodeIds = { !susTopping.ToppingRecord.IsCutOption && !removeCoverageOptionList.Contains(crustProduct.RecordId) ? new []{ modifierCodeExtra.Id, modifierCodeNo.Id } : new []{ modifierCodeNo.Id} } });
                                                            }
                                                            else
                                                            {
                                                                // Regular toppings go to the Toppings group, where
                                                                // combo defaults also set the free topping count.
                                                                addToppingGroup.Add(new VallaRenPriceMapping
                                                                {
                                                                    RecordId = susTopping.ToppingRecord.RecordId,
                                                                    Price = toppingPrice,
                                                                    IsDefault = isDefaultComboRecord,
                                                                });
                                                                // Regular toppings get Extra and No unless the
                                                                // product is in removeCoverageOptionList, in which
                                                                // case only No remains.
                                                                toppingGroupModifierCode.Add(new ModifierGroupModifierCode { ModifierMenuItemId = susTopping.ToppingRecord.RecordId, ModifierCodeIds = { !susTopping.ToppingRecord.IsCutOption && !removeCoverageOptionList.Contains(crustProduct.RecordId) ? new []{ modifierCodeExtra.Id, modifierCodeNo.Id } : new []{ modifierCodeNo.Id} } });
                                                            }

                                                            // Toppings of products outside
                                                            // removeCoverageOptionList link the coverage group
                                                            // through itemGroup's keys, and that includes Well
                                                            // Done when it is not a cut option. Cut options and
                                                            // toppings of listed products get no groups.
                                                            var toppingMenuItem = new MenuItem
                                                            {
                                                                Id = susTopping.ToppingRecord.RecordId,
                                                                PosData = JsonSerializer.Serialize(new SyreBexModifierPosData(susTopping.ToppingRecord, null, null, new List<VallaRenModifierRecord>())),
                                                                Name = susTopping.ToppingRecord.LongDescription,
                                                                Price = toppingPrice,
                                                                ShortDescription = susTopping.ToppingRecord.Description,
                                                                LongDescription = susTopping.ToppingRecord.Description,
                                                                ImagePath = string.Empty,
                                                                ModifierGroupIds = { !susTopping.ToppingRecord.IsCutOption && !removeCoverageOptionList.Contains(crustProduct.RecordId) ? itemGroup.Select(z => z.Key) : Enumerable.Empty<string>() },
                                                                IsModifier = true
                                                            };

                                                            menuBuilder.AddItem(toppingMenuItem);
                                                        }
                                                    }
                                                    // All three groups are created once any of them has
                                                    // an entry, so Cut Options or Special Instruction
                                                    // can be empty groups.
                                                    if (addSpecialGroup.Count > 0 || addCutGroup.Count > 0 || addToppingGroup.Count > 0)
                                                    {
                                                        // MinAggregateCount 0 makes cut options optional,
                                                        // and max 1 allows at most one of them.
                                                        var cutGroupCard = new ModifierGroup
                                                        {
                                                            Id = $"cut-options-{category.ClassId}-{sizeRecord.RecordId}-{ProdId}",
                                                            Name = "Cut Options",
                                                            MaxAggregateCount = 1,
                                                            MinAggregateCount = 0,
                                                            MaxSelectionCount = 0,
                                                            MinSelectionCount = 0,
                                                            DomainSpecificAttributes = new ModifierGroupDomainSpecificAttributes
                                                            {
                                                                PizzaAttributes = new ModifierGroupPizzaSpecificAttributes
                                                                {
                                                                    Type = ModifierGroupPizzaSpecificAttributes.Types.ModifierGroupPizzaSpecificType.Crustpreparation
                                                                }
                                                            },
                                                            Modifiers = { addCutGroup.Select(x => new Modifier { MenuItemId = x.RecordId, Price = x?.Price ?? 0, MaxQuantity = 1, IsDefault = x.IsDefault }).ToList() },
                                                            ModifierCodes = { cutGroupModifierCode }
                                                        };

                                                        menuBuilder.AddModifierGroup(cutGroupCard);
                                                        // Records which cut options are combo defaults in
                                                        // their POS data, keyed by this group's id.
                                                        foreach (var modifier in cutGroupCard.Modifiers)
                                                        {
                                                            UpdateMenuItemPosData(menuBuilder, modifier.MenuItemId, cutGroupCard.Id, modifier.IsDefault);
                                                        }

                                                        // Holds the Well Done entry; like cut options it is
                                                        // optional and allows at most one choice.
                                                        var specialInstructionModifierGroup = new ModifierGroup
                                                        {
                                                            Id = $"special-instruction-{category.ClassId}-{sizeRecord.RecordId}-{ProdId}",
                                                            Name = "Special Instruction",
                                                            MaxAggregateCount = 1,
                                                            MinAggregateCount = 0,
                                                            MaxSelectionCount = 0,
                                                            MinSelectionCount = 0,
                                                            DomainSpecificAttributes = new ModifierGroupDomainSpecificAttributes
                                                            {
                                                                PizzaAttributes = new ModifierGroupPizzaSpecificAttributes
                                                                {
                                                                    Type = ModifierGroupPizzaSpecificAttributes.Types.ModifierGroupPizzaSpecificType.Crustpreparation
                                                                }
                                                            },
                                                            Modifiers = { addSpecialGroup.Select(x => new Modifier { MenuItemId = x.RecordId, Price = x?.Price ?? 0, MaxQuantity = 1, IsDefault = x.IsDefault }).ToList() },
                                                            ModifierCodes = { specialModifierCode }
                                                        };
                                                        menuBuilder.AddModifierGroup(specialInstructionModifierGroup);
                                                        foreach (var modifier in specialInstructionModifierGroup.Modifiers)
                                                        {
                                                            UpdateMenuItemPosData(menuBuilder, modifier.MenuItemId, specialInstructionModifierGroup.Id, modifier.IsDefault);
                                                        }

                                                        // Free toppings equal the number of default combo
                                                        // toppings. For example, 2 defaults give 2 free.
                                                        // Create-your-own and the zero case set no free
                                                        // count.
                                                        int freeToppingCount = addToppingGroup.Count(x => x.IsDefault);
                                                        // MaxAggregateCount is the product's MaxTopps from
                                                        // PROD column 9, so a value of 5 caps the selection
                                                        // at five toppings.
                                                        var toppingModifierGroup = new ModifierGroup
                                                        {
                                                            Id = $"toppings-group-{category.ClassId}-{sizeRecord.RecordId}-{ProdId}",
                                                            Name = "Toppings",
                                                            MaxAggregateCount = crustProduct.MaxTopps,
                                                            MinAggregateCount = 0,
                                                            MaxSelectionCount = 0,
                                                            MinSelectionCount = 0,
                                                            DomainSpecificAttributes = new ModifierGroupDomainSpecificAttributes
                                                            {
                                                                PizzaAttributes = new ModifierGroupPizzaSpecificAttributes
                                                                {
                                                                    Type = ModifierGroupPizzaSpecificAttributes.Types.ModifierGroupPizzaSpecificType.Crustpreparation
                                                                }
                                                            },
                                                            FreeModifierCount = freeToppingCount == 0 || createYourOwnProdId == ProdId ? null : freeToppingCount,
                                                        };
                                                        // A sole topping is preselected as well as the combo
                                                        // defaults.
                                                        toppingModifierGroup.Modifiers.Add(addToppingGroup.Select(x => new Modifier { MenuItemId = x.RecordId, Price = x?.Price ?? 0, MaxQuantity = 1, IsDefault = addToppingGroup.Count == 1 || x.IsDefault }).ToList());
                                                        // One entry per topping, listing the code ids that
                                                        // topping allows.
                                                        toppingModifierGroup.ModifierCodes.Add(toppingGroupModifierCode);
                                                        ItemModifierGroupMapping[menuItem.Id].ToppingModifierGroupIds.Add(toppingModifierGroup.Id);

                                                        menuBuilder.AddModifierGroup(toppingModifierGroup);
                                                        foreach (var modifier in toppingModifierGroup.Modifiers)
                                                        {
                                                            UpdateMenuItemPosData(menuBuilder, modifier.MenuItemId, toppingModifierGroup.Id, modifier.IsDefault);
                                                        }

                                                        // The placeholder bundles the inner toppings, cut
                                                        // options and special instruction groups, so the
                                                        // size shows a single Toppings entry that opens all
                                                        // three.
                                                        var modifierPlaceHolder = new MenuItem
                                                        {
                                                            Id = $"toppings-modifier-{category.ClassId}-{sizeRecord.RecordId}-{ProdId}",
                                                            Name = "Toppings",
                                                            Price = 0,
                                                            ShortDescription = string.Empty,
                                                            LongDescription = string.Empty,
                                                            ImagePath = string.Empty,
                                                            ModifierGroupIds = { toppingModifierGroup.Id, cutGroupCard.Id, specialInstructionModifierGroup.Id },
                                                            IsModifier = true
                                                        };
                                                        menuBuilder.AddItem(modifierPlaceHolder);

                                                        // The outer group is optional with min 0, but its
                                                        // only modifier is default, so the placeholder is
                                                        // preselected.
                                                        var modifierPlaceHolderGroup = new ModifierGroup
                                                        {
                                                            Id = toppingGroupId,
                                                            Name = "Toppings",
                                                            MaxAggregateCount = 1,
                                                            MinAggregateCount = 0,
                                                            MaxSelectionCount = 0,
                                                            MinSelectionCount = 0,
                                                            DomainSpecificAttributes = new ModifierGroupDomainSpecificAttributes
                                                            {
                                                                PizzaAttributes = new ModifierGroupPizzaSpecificAttributes
                                                                {
                                                                    Type = ModifierGroupPizzaSpecificAttributes.Types.ModifierGroupPizzaSpecificType.Crustpreparation
                                                                }
                                                            },
                                                            Modifiers =
                                                            {
                                                                new Modifier
                                                                {
                                                                    MenuItemId = modifierPlaceHolder.Id,
                                                                    Price = 0,
                                                                    MaxQuantity = 1,
                                                                    IsDefault = true
                                                                }
                                                            }
                                                        };
                                                        menuBuilder.AddModifierGroup(modifierPlaceHolderGroup);
                                                        sizeRecordMenuItem.ModifierGroupIds.Add(modifierPlaceHolderGroup.Id);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    // Even when no size was priced, the size group is registered
                                    // and linked to the crust modifier.
                                    baseModifierMenuItem.ModifierGroupIds.Add(sizeModifierGroup.Id);
                                    menuBuilder.AddModifierGroup(sizeModifierGroup);
                                }
                                // The base item is added after its Size group is complete, and
                                // only for bases that have sizes.
                                menuBuilder.AddItem(baseModifierMenuItem);
                            }
                        }

                        if (addBaseGroup.Count > 0)
                        {
                            // The id uses the product's ClassId and short ProdID. Modifier ids are
                            // rebuilt with GetBaseModifierId, so they match the base items added
                            // above, and a single crust is preselected.
                            var addBaseModifierGroup = new ModifierGroup
                            {
                                Id = $"base-{crustProduct.ClassId}-{ProdId}",
                                Name = "Crust & Size",
                                MaxAggregateCount = 1,
                                MinAggregateCount = 1,
                                MaxSelectionCount = 0,
                                MinSelectionCount = 0,
                                DomainSpecificAttributes = new ModifierGroupDomainSpecificAttributes
                                {
                                    PizzaAttributes = new ModifierGroupPizzaSpecificAttributes
                                    {
                                        Type = ModifierGroupPizzaSpecificAttributes.Types.ModifierGroupPizzaSpecificType.Crust
                                    }
                                },
                                Modifiers = { addBaseGroup.Select(x => new Modifier { MenuItemId = GetBaseModifierId(ProdId, x), Price = 0, MaxQuantity = 1, IsDefault = addBaseGroup.Count == 1 }).ToList() }
                            };
                            ItemModifierGroupMapping[menuItem.Id].BaseModifierGroupIds.Add(addBaseModifierGroup.Id);
                            menuBuilder.AddModifierGroup(addBaseModifierGroup);
                            menuItem.ModifierGroupIds.Add(addBaseModifierGroup.Id);
                        }

                        // Crust items are added to the builder after their groups are built,
                        // unlike other categories, where the item is added before.
                        menuBuilder.AddItem(menuItem);
                        // The item joins the category only after all of its groups exist.
                        menuItemCategory.MenuItemIds.Add(menuItem.Id);
                    }
                }
            }

            // enumerate through records MEAL and CMBO records to build "combo" group items with modifier groups
            var menuComboBuilder = new MenuComboBuilder(menuBuilder, ItemModifierGroupMapping, toppingRecords, RULE, mealRecords, cmboRecords, productRecords, mprcRecords, modifierRecords);

            // Runs after every category, so all items, groups and mapping entries it may refer to
            // already exist in the builder. It receives the product list already filtered by
            // RemoveAll, so removed products are not visible to it.
            menuComboBuilder.BuildMenuCombos();

            // Build is called once, after combos, and its result is the returned catalog.
            return menuBuilder.Build();
        }

        /// <summary>
        /// Builds one SusMenuItem per product. Each carries bases that are displayed in order
        /// entry, the sizes priced for each base, and separately the sizes priced with no base
        /// (BaseId "000"). Only MPRC rows flagged as standard price are used.
        /// </summary>
        private List<SusMenuItem> NormalizeItems(List<VallaRenPRODRecord> productRecords, List<VallaRenSizeRecord> sizeRecords, List<VallaRenBaseRecord> baseRecords, List<VallaRenToppRecord> toppingRecords, List<VallaRenMPRCRecord> mprcRecords, List<VallaRenCmboRecord> cmboRecords, string addOnProductId)
        {
            // Keyed by the trimmed ClassId. Fields are already trimmed at parse time, so these
            // keys equal the ClassId values used in the MPRC filters below.
            var baseRecordsGroupedByClassId = baseRecords.GroupBy(x => x.ClassId).ToDictionary(x => x.Key.Trim(), x => x.ToList());
            var toppingRecordsGroupedByClassId = toppingRecords.GroupBy(x => x.ClassId).ToDictionary(x => x.Key.Trim(), x => x.ToList());
            var sizeRecordsGroupedByClassId = sizeRecords.GroupBy(x => x.ClassId).ToDictionary(x => x.Key.Trim(), x => x.ToList());

            var susMenuItems = new List<SusMenuItem>();

            foreach (var product in productRecords)
            {
                var susMenuItem = new SusMenuItem();
                susMenuItem.ProductRecord = product;

                string ProdId = product.ProdID;
                string priceLookUpProdId = ProdId;

                // The item is added before it is filled in, so a product with no priced bases or
                // sizes still appears with empty Bases and Sizes lists.
                susMenuItems.Add(susMenuItem);

                // create your own
                if (ProdId == createYourOwnProdId)
                {
                    // Create-your-own ("010") also takes prices filed under product "013". The
                    // filters below accept either id.
                    priceLookUpProdId = "013";
                }

                // The key into the three class dictionaries; a class with no BASE, SIZE or TOPP
                // rows gets empty lists and so no bases, sizes or toppings.
                var categoryId = product.ClassId.Trim();

                // in crust category prices are determined in a different way
                // size is determining the price
                bool IncludeToppingsWithWildCardPrice = categoryId.Equals("001");

                // In the SUS menu relation of base, size and toppings cannot be determined in any program controllable way.
                List<VallaRenBaseRecord> baseOptions = baseRecordsGroupedByClassId.TryGetValue(categoryId, out var foundBaseRecords) ? foundBaseRecords : new List<VallaRenBaseRecord>();
                var sizeOptions = sizeRecordsGroupedByClassId.TryGetValue(categoryId, out var foundSizeRecords) ? foundSizeRecords : new List<VallaRenSizeRecord>();


                // Only bases with DisplayInOE "Y" are considered; others never reach the item or
                // ParseMenu.
                var baseWithAvailableSizes = baseOptions.Where(z => z.DisplayInOE == "Y").ToList();

                // prepare product parameters
                foreach (var baseOption in baseWithAvailableSizes)
                {
                    SusBaseOption susBaseOption = new SusBaseOption();
                    susBaseOption.BaseRecord = baseOption;
                    // The base is attached even if none of its sizes get a price, so callers check
                    // Sizes.Count before using a base.
                    susMenuItem.Bases.Add(susBaseOption);
                    // For example "BASE012001" becomes the BaseId "012", which is matched against
                    // the MPRC BaseId column.
                    var BaseId = baseOption.RecordId.Remove(baseOption.RecordId.Length - 3).Replace("BASE", "");

                    // Rows for this class and base, for either product id (they are the same
                    // except for create-your-own), with standard price only. The size loop narrows
                    // them per size.
                    var pricesForBase = mprcRecords
                        .Where(z => z.ClassId == product.ClassId && ((z.ProdId == priceLookUpProdId || z.ProdId == ProdId) && z.BaseId == BaseId && z.IsStandardPrice)).ToList();

                    // Add-on rows for the same class and base but under the add-on product id.
                    // They price only toppings that lack a row of their own.
                    var pricesForBaseAddOn = mprcRecords
                       .Where(z => z.ClassId == product.ClassId && z.ProdId == addOnProductId && z.BaseId == BaseId && z.IsStandardPrice).ToList();

                    // Every SIZE row of the class is tried for every base; a size joins the base
                    // only when at least one price row exists for that base and size.
                    foreach (var sizeRecord in sizeOptions)
                    {
                        var SizeId = sizeRecord.RecordIdCode;
                        var pricesForBaseAndSize = pricesForBase.Where(x => x.SizeId == SizeId).ToList();

                        if (pricesForBaseAndSize.Count() != 0)
                        {
                            // A ToppId of "000" marks the price of the size with no toppings. It
                            // may be missing, which leaves NoToppingPrice null, and GetPrice then
                            // reads that as 0.
                            VallaRenMPRCRecord noToppingPriceRecord = pricesForBaseAndSize.Find(x => x.ToppId == "000");


                            SusSizeOption susSizeOption = new SusSizeOption();
                            susSizeOption.SizeRecord = sizeRecord;
                            // Sizes keep the file order of SIZE rows, which later becomes the
                            // order of size modifiers in each group.
                            susBaseOption.Sizes.Add(susSizeOption);
                            susSizeOption.NoToppingPrice = noToppingPriceRecord;
                            susSizeOption.PricesForBaseAndSize = pricesForBaseAndSize;
                            // All TOPP rows of the class are tried for each size;
                            // CreateSusToppingOption returns null for those to leave out.
                            var toppingsForCategory = toppingRecordsGroupedByClassId.TryGetValue(categoryId, out var foundToppingsRecords) ? foundToppingsRecords : new List<VallaRenToppRecord>();
                            foreach (var topping in toppingsForCategory)
                            {
                                // pricesForBase is passed as the broader list; the topping lookup
                                // filters it by SizeId itself.
                                var susTopping = CreateSusToppingOption(categoryId, ProdId, SizeId, topping, cmboRecords, pricesForBase, pricesForBaseAndSize, pricesForBaseAddOn, IncludeToppingsWithWildCardPrice);

                                if (susTopping != null)
                                {
                                    susSizeOption.Toppings.Add(susTopping);
                                }
                            }
                        }
                    }
                }

                // "000" in the MPRC BaseId column means the price applies with no base.
                string noBaseId = "000";
                // size without base
                var pricesForBaseless = mprcRecords
                        .Where(z => z.ClassId == product.ClassId && ((z.ProdId == priceLookUpProdId || z.ProdId == ProdId) && z.BaseId == noBaseId && z.IsStandardPrice)).ToList();

                // Add-on rows for the no-base case, built the same way as for a base.
                var pricesForBaselessAddOn = mprcRecords
                        .Where(z => z.ClassId == product.ClassId && z.ProdId == addOnProductId && z.BaseId == noBaseId && z.IsStandardPrice).ToList();

                // prepare product parameters
                foreach (var sizeRecord in sizeOptions)
                {
                    // Same size loop as above, but priced sizes go to the item's own Sizes list
                    // instead of a base.
                    var SizeId = sizeRecord.RecordIdCode;
                    var pricesForSize = pricesForBaseless.Where(x => x.SizeId == SizeId).ToList();

                    if (pricesForSize.Count() != 0)
                    {
                        VallaRenMPRCRecord noToppingPriceRecord = pricesForSize.Find(x => x.ToppId == "000");


                        SusSizeOption susSizeOption = new SusSizeOption();
                        susSizeOption.SizeRecord = sizeRecord;
                        susMenuItem.Sizes.Add(susSizeOption);
                        susSizeOption.NoToppingPrice = noToppingPriceRecord;
                        susSizeOption.PricesForBaseAndSize = pricesForSize;
                        var toppingsForCategory = toppingRecordsGroupedByClassId.TryGetValue(categoryId, out var foundToppingsRecords) ? foundToppingsRecords : new List<VallaRenToppRecord>();
                        foreach (var topping in toppingsForCategory)
                        {
                            var susTopping = CreateSusToppingOption(categoryId, ProdId, SizeId, topping, cmboRecords, pricesForBaseless, pricesForSize, pricesForBaselessAddOn, IncludeToppingsWithWildCardPrice);

                            if (susTopping != null)
                            {
                                susSizeOption.Toppings.Add(susTopping);
                            }
                        }
                    }
                }
            }

            // Items come out in PROD order, one per product, including those with no bases or
            // sizes.
            return susMenuItems;
        }

        /// <summary>
        /// Builds one topping option for a product and size, or returns null when the topping
        /// should be left out. The price falls back in a fixed order: an exact MPRC row for the
        /// topping in this base and size, then the add-on product's row, then the product's
        /// base-level row, then the second price row for the base and size, and otherwise the first
        /// price row. For example, with no row for topping "045" but an add-on row priced for it,
        /// the add-on price is used.
        /// </summary>
        private SusToppingOption CreateSusToppingOption(string categoryId, string ProdId, string SizeId, VallaRenToppRecord topping, List<VallaRenCmboRecord> cmboRecords, List<VallaRenMPRCRecord> pricesForBase, List<VallaRenMPRCRecord> pricesForBaseAndSize, List<VallaRenMPRCRecord> addOnPricesForBase, bool IncludeToppingsWithWildCardPrice)
        {
            // Strips the last three characters and the "TOPP" prefix. For example "TOPP045001"
            // becomes "045". A RecordId shorter than three characters would throw here.
            var ToppId = topping.RecordId.Remove(topping.RecordId.Length - 3).Replace("TOPP", "");
            var isDefaultComboRecord = cmboRecords.Exists(z => z.ClassCode == categoryId && z.ProdId == ProdId && z.ToppCode == ToppId);
            // The size's no-topping row, taken from the broader list; when present it becomes
            // ToppingPrice.
            var noToppingPriceRecord = pricesForBase.FirstOrDefault(z => z.SizeId == SizeId && z.ToppId == "000");
            // The add-on product's row for this exact size and topping, or null.
            var addonPricsRecord = addOnPricesForBase.FirstOrDefault(z => z.SizeId == SizeId && z.ToppId == ToppId);
            // The product's own row for this size and topping; outside class "001" a null here
            // drops the topping.
            var priceRecord = pricesForBase.FirstOrDefault(z => z.SizeId == SizeId && z.ToppId == ToppId);

            // Category "001" (the wildcard-price case) keeps every topping. Other categories drop
            // a topping that has no product price row, or that is hidden and has no add-on price.
            if (!IncludeToppingsWithWildCardPrice)
            {
                // this topping does not have a price and should be hidden
                if ((addonPricsRecord == null && topping.ShouldHide) || priceRecord == null)
                    return null;
            }

            // This starting value is the first row of the base-and-size prices, often the
            // no-topping row. It stays only when no later branch matches.
            var initialPrice = GetPrice(pricesForBaseAndSize.FirstOrDefault());
            // For example, in class "001" with rows in file order [no-topping 300, topping "045"
            // 50] and topping "046" with no own or add-on row, the first checks fail and the price
            // becomes 50, taken from the second row.
            var toppingMappingRecord = pricesForBaseAndSize.Find(z => z.ToppId == ToppId);
            if (toppingMappingRecord != null)
            {
                initialPrice = GetPrice(toppingMappingRecord);
            }
            else if (addonPricsRecord != null)
            {
                initialPrice = GetPrice(addonPricsRecord);
            }
            else if (priceRecord != null)
            {
                initialPrice = GetPrice(priceRecord);
            }
            else if (pricesForBaseAndSize.Count > 1)
            {
                initialPrice = GetPrice(pricesForBaseAndSize[1]);
            }

            // ToppingPrice prefers the no-topping row and falls back to the add-on row. AddonPrice
            // stays null when the add-on product has no row, which keeps the topping out of the
            // sauce and cheese groups in ParseMenu.
            return new SusToppingOption
            {
                Price = initialPrice,
                ToppingRecord = topping,
                AddonPrice = addonPricsRecord,
                ToppingPrice = noToppingPriceRecord ?? addonPricsRecord
            };
        }

        /// <summary>
        /// Deserializes an item's POS data as T, applies the patcher and stores it back. Ids not
        /// found in the builder are ignored silently.
        /// </summary>
        private static void PatchMenuItemPosData<T>(MenuBuilder menuBuilder, string menuItemId, Func<T, T> patcher) where T : SyreBexMenuOrModifierPosData
        {
            // Looks up the builder's posMenuItems by id, so the item must have been added before
            // it can be patched.
            if (menuBuilder.posMenuItems.TryGetValue(menuItemId, out var item))
            {
                // The stored JSON is read back as T, and the object the patcher returns replaces
                // the stored JSON as a whole.
                var posData = JsonSerializer.Deserialize<T>(item.PosData);
                var updatedPosData = patcher(posData);
                item.PosData = JsonSerializer.Serialize(updatedPosData);
            }
        }

        /// <summary>
        /// Records that a modifier is the default in a given group. Non-default entries are never
        /// stored, and the pair of group and modifier is kept unique.
        /// </summary>
        public void UpdateMenuItemPosData(MenuBuilder menuBuilder, string menuItemId, string modifierGroupId, bool isDefault)
        {
            // The new object is built from the four stored fields, so the existing default records
            // carry over into it.
            PatchMenuItemPosData<SyreBexModifierPosData>(menuBuilder, menuItemId, existingPosData =>
            {
                SyreBexModifierPosData posData = new SyreBexModifierPosData(
                    existingPosData.ToppingRecord,
                    existingPosData.BaseRecord,
                    existingPosData.SizeRecord,
                    existingPosData.ModifierRecord
                );

                VallaRenModifierRecord newModifierRecord = new VallaRenModifierRecord
                {
                    ModifierGroupId = modifierGroupId,
                    ModifierId = menuItemId,
                    IsDefault = isDefault,
                };

                // Adds only when isDefault is true and the group and item pair is not stored yet.
                // For example, marking the same topping as default in one group twice keeps one
                // record, while being default in two groups keeps two.
                if (!posData.ModifierRecord.Any(r => r.ModifierGroupId == newModifierRecord.ModifierGroupId && r.ModifierId == newModifierRecord.ModifierId) && isDefault)
                {
                    posData.ModifierRecord.Add(newModifierRecord);
                }

                return posData;
            });
        }

        private List<T> GetDataForType<T>(List<List<string>> rootdata, int IndexOfRecordType, string RecordType, Func<string[], T> createRecord)
        {
            var data = new List<T>();
            // The match is a substring test on column 2. A record id containing another type's tag
            // would be picked up by both types. Rows with too few columns for the index are
            // skipped, but a row that is too short for createRecord still throws.
            foreach (var item in rootdata.Where(x => IndexOfRecordType < x.Count() && x[IndexOfRecordType].Contains(RecordType)))
            {
                // createRecord gets the row's trimmed fields as an array, indexed from 0 with the
                // action field first.
                var record = createRecord(item.ToArray());
                data.Add(record);
            }
            return data;
        }

        /// <summary>
        /// Turns a PROD record into a top-level menu item with id RecordId; its ModifierGroupIds
        /// start empty and ParseMenu fills them.
        /// </summary>
        private MenuItem MapItem(VallaRenPRODRecord product, VallaRenCLSSRecord classRecord, List<VallaRenMPRCRecord> price)
        {
            var classId = product.ClassId;
            // Same cut as ProdID in ParseRecords, for example "PROD045001" to "045".
            var ProdId = product.RecordId.Remove(product.RecordId.Length - 3).Replace("PROD", "");
            // The product's own price is the MPRC row with "000" for base, size and topping. With
            // no such row the price is 0.
            var priceRecords = price.Where(z => z.ClassId == classId && z.ProdId == ProdId && z.BaseId == "000" && z.ToppId == "000" && z.SizeId == "000").ToList();

            var menuItem = new MenuItem
            {
                Id = product.RecordId,
                PosData = JsonSerializer.Serialize(new SyreBexMenuItemPosData(
                    product,
                    classRecord,
                    priceRecords,
                    null,
                    null
                )),
                Name = product.LongDescription,
                Price = GetPrice(priceRecords.FirstOrDefault()),
                ShortDescription = product.Description,
                LongDescription = product.Description,
                ImagePath = string.Empty,
                ModifierGroupIds = { Enumerable.Empty<string>() },
                IsModifier = false,
            };

            // Only class "001" items get pizza attributes, matching the separate class "001"
            // branch in ParseMenu.
            if (classId == "001")
            {
                menuItem.DomainSpecificAttributes = new MenuItemDomainSpecificAttributes
                {
                    PizzaAttributes = new MenuItemPizzaSpecificAttributes()
                };
            }

            return menuItem;
        }

        /// <summary>
        /// A missing record gives a price of 0.
        /// </summary>
        private static int GetPrice(VallaRenMPRCRecord? priceRecord)
        {
            return priceRecord?.GetMenuPrice() ?? 0;
        }

        /// <summary>
        /// Used by CreateSizeOptions for classes other than "001". It returns null for an empty
        /// list, and its toppings are never default and get no modifier codes.
        /// </summary>
        private ModifierGroup? CreateToppingModifierGroup(VallaRenCLSSRecord category, SusMenuItem item, MenuBuilder menuBuilder, string parentId, List<SusToppingOption> susToppingOptions)
        {
            if (susToppingOptions.Count == 0) return null;

            // For example, class "002" and parent "SIZE003001-020" give
            // "topping-002-SIZE003001-020".
            var toppingGroupId = $"topping-" + category.ClassId + "-" + parentId;
            var toppingModifierGroup = new ModifierGroup
            {
                Id = toppingGroupId,
                Name = "Toppings",
                MaxAggregateCount = item.ProductRecord.MaxTopps,
                MinAggregateCount = 0,
                MaxSelectionCount = 0,
                MinSelectionCount = 0,
            };
            // The group is added to the builder before its modifiers are appended.
            menuBuilder.AddModifierGroup(toppingModifierGroup);

            foreach (var topping in susToppingOptions)
            {
                // Topping item ids are the topping RecordId, so each size offering the topping
                // adds an item with the same id; the price is the one chosen by
                // CreateSusToppingOption for this size.
                var menuItemTopping = new MenuItem()
                {
                    Id = topping.ToppingRecord.RecordId,
                    PosData = JsonSerializer.Serialize(new SyreBexModifierPosData(topping.ToppingRecord, null, null, new List<VallaRenModifierRecord>())),
                    Name = topping.ToppingRecord.LongDescription,
                    Price = topping.Price,
                    ShortDescription = topping.ToppingRecord.Description,
                    LongDescription = topping.ToppingRecord.Description,
                    ImagePath = string.Empty,
                    ModifierGroupIds = { Enumerable.Empty<string>() },
                    IsModifier = true
                };
                menuBuilder.AddItem(menuItemTopping);

                toppingModifierGroup.Modifiers.Add(new Modifier
                {
                    MenuItemId = menuItemTopping.Id,
                    Price = menuItemTopping.Price,
                    MaxQuantity = 1,
                    IsDefault = false
                });
            }

            return toppingModifierGroup;
        }

        /// <summary>
        /// Builds one size item per priced size, attaches a Toppings group when the size has
        /// toppings, and returns non-default modifiers carrying the same price as each item.
        /// </summary>
        private List<Modifier> CreateSizeOptions(List<SusSizeOption> sizes, SusMenuItem item, MenuBuilder menuBuilder, VallaRenCLSSRecord category, string ProdId)
        {
            var modifiers = new List<Modifier>();
            foreach (var size in sizes)
            {
                // Ids join the SIZE RecordId and the given ProdId, for example
                // "SIZE003001-PROD045001"; the base is not part of this id.
                var sizeRecordMenuItem = new MenuItem
                {
                    Id = size.SizeRecord.RecordId + "-" + ProdId,
                    PosData = JsonSerializer.Serialize(new SyreBexModifierPosData(null, null, size.SizeRecord)),
                    Name = size.SizeRecord.LongDescription,
                    Price = GetPrice(size.NoToppingPrice),
                    ShortDescription = size.SizeRecord.Description,
                    LongDescription = size.SizeRecord.Description,
                    ImagePath = string.Empty,
                    ModifierGroupIds = { Enumerable.Empty<string>() },
                    IsModifier = true
                };
                menuBuilder.AddItem(sizeRecordMenuItem);

                if (size.Toppings.Any())
                {
                    var toppingModifierGroup = CreateToppingModifierGroup(category, item, menuBuilder, sizeRecordMenuItem.Id, size.Toppings);
                    if (toppingModifierGroup != null)
                    {
                        sizeRecordMenuItem.ModifierGroupIds.Add(toppingModifierGroup.Id);
                    }
                }

                // Modifiers are never default, so a Size group built from them requires an
                // explicit choice.
                modifiers.Add(new Modifier
                {
                    MenuItemId = sizeRecordMenuItem.Id,
                    Price = sizeRecordMenuItem.Price,
                    MaxQuantity = 1,
                    IsDefault = false
                });
            }
            return modifiers;
        }

        /// <summary>
        /// For example "base-010-BASE012001". This must stay in sync with the modifier ids in the
        /// Crust &amp; Size group.
        /// </summary>
        private static string GetBaseModifierId(string ProdId, SusBaseOption baseOption)
        {
            // The product id comes first here, while base items outside class "001" use the base
            // id first and the product id second, so the two id forms differ.
            return "base-" + ProdId + "-" + baseOption.BaseRecord.RecordId;
        }
    }
}
