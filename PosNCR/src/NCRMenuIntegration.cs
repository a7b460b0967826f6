/*
 * Turns an NCR menu into the platform's POS catalog and also exports it as zipped JSON files.
 * GetRawMenuFromNCR asks the menu client for the menu list first, then for its details; the menu
 * sync, unavailable-item and export paths all start there. getPosMenuFromNCR passes the details
 * through separate static mappers for categories, items, modifier groups, modifier codes, combos
 * and combo components. The mappers link to each other through shared ids: categories list sales
 * item ids, items list link group ids, and combos list component ids of the form
 * "comboId-componentId". Day and time restrictions become availability slots counted in minutes
 * since midnight. The menu and unavailable-item paths send a failure event to the event worker and
 * then rethrow as SdkException, while their informational logging runs without being awaited.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;
using Google.Protobuf;
using Google.Protobuf.Collections;
using Newtonsoft.Json;
using Pos.Interface.GEM;
using Pos.Interface.GEM.EventDefinition;
using static Pos.Interface.GEM.PosEvents;
using Pos.NCR.Models;
using Pos.Sdk;
using Pos.Sdk.Exceptions;
using Pos.Sdk.PosIntegration;
using Pos.Sdk.Protos;
using DayOfWeek = Pos.Sdk.Protos.DayOfWeek;

namespace Pos.NCR;

/// <summary>
/// Per-call settings come from the PosIntegrationConfig argument. The state kept between calls is
/// the menu client, which EnableExternalApiLogging configures before a menu sync, and the event
/// worker.
/// </summary>
public class NCRMenuIntegration(NCRMenuClient menuClient, IPosEventWorker eventWorker, IHttpClientFactory httpClientFactory)
    : IMenuPosIntegration
{
    private readonly NCRMenuClient menuClient = new(httpClientFactory);
    /// <summary>
    /// Receives both the failure events and the informational log events, addressed by the company
    /// and location in the POS context.
    /// </summary>
    private readonly IPosEventWorker eventWorker = eventWorker;

    /// <summary>
    /// Case-insensitive weekday ranks used only to sort day names for the raw exports. Monday is 1
    /// and Sunday is 7 here, unlike the System.DayOfWeek numbers used for availability, where
    /// Sunday is 0.
    /// </summary>
    private static readonly Dictionary<string, int> WeekdayOrder = new(StringComparer.OrdinalIgnoreCase)
    {
        ["MONDAY"] = 1,
        ["TUESDAY"] = 2,
        ["WEDNESDAY"] = 3,
        ["THURSDAY"] = 4,
        ["FRIDAY"] = 5,
        ["SATURDAY"] = 6,
        ["SUNDAY"] = 7
    };
    
    
    /// <summary>
    /// Put in front of every event summary built in this class, so entries from this integration
    /// can be told apart.
    /// </summary>
    private string Prefix = "NCR - ";

    public Task<GetMenuReply> GetMenu(PosIntegrationConfig posIntegrationConfig)
    {
        // Invisible entries are left out. Because combo upcharge overrides are only built when
        // includeInvisible is true, this catalog carries none.
        return getPosMenuFromNCR(posIntegrationConfig, false);
    }
    public async Task<HashSet<string>> GetItem86List(PosIntegrationConfig posIntegrationConfig)
    {
        // Declared outside the try so the catch can report the detail response; it stays null when
        // the fetch itself failed.
        List<NCRMenuContentRoot>? resp = null;
        NCRMenuDetailsRoot respdetail = null;
        var ncrConfig = posIntegrationConfig.ToObject<NCRIntegrationConfiguration>();
        try
        {
            (resp, respdetail) = await GetRawMenuFromNCR(ncrConfig, false);

            // EventLogForGEM is not awaited, so the log send runs on its own while this method
            // goes on.
            EventLogForGEM("ItemAvailability", "ItemAvailabilityRequest", new
                {
                    Request = resp,
                    Response = respdetail
                },
                Prefix + " Item Availability Request", string.Empty,
                EventLogLevel.Info, posIntegrationConfig);
            var item86List = new HashSet<string>();
            // An item counts as 86'd when its sales item has Available set to false. Ids go into a
            // set, so a sales item listed twice is reported once.
            foreach (var item in respdetail.SalesItems.Where(x => !x.Available))
            {
                item86List.Add(item.Id);
            }
            EventLogForGEM("ItemAvailability", "ItemAvailabilityResponse",
                item86List,
                Prefix + " Item Availability Response", string.Empty,
                EventLogLevel.Info, posIntegrationConfig);

            return await Task.FromResult(item86List);
        }
        catch (Exception ex)
        {
            var data = new
            {
                Exception = ex,
                Response = respdetail
            };
            // The failure event carries the exception, the NCR settings and any detail response
            // already received. It is sent before rethrowing, so it is recorded even though the
            // caller only sees an exception.
            var fail = new GetItem86Failed(ex, ncrConfig, data);
            await eventWorker.Send(posIntegrationConfig.PosContext.CompanyId, posIntegrationConfig.PosContext.LocationId, fail);
            // The SdkException message is the whole exception serialized to JSON with Newtonsoft,
            // not just its message text.
            throw new SdkException(JsonConvert.SerializeObject(ex));
        }
    }
    public Task<TenderOptions> GetTenders(PosIntegrationConfig posIntegrationConfig)
    {
        return Task.FromResult(new TenderOptions());
    }

    public Task<List<PosOrderType>> GetOrderTypes(PosIntegrationConfig posIntegrationConfig)
    {
        // Order types are fixed here, not read from NCR. All seven accept tips, and each id equals
        // its display name.
        return Task.FromResult(new List<PosOrderType>
            {
                new()
            {
                Id = "Delivery",
                DisplayName = "Delivery",
                SupportsTips = true
            },
            new()
            {
                Id = "Pickup",
                DisplayName = "Pickup",
                SupportsTips = true
            },
            new()
            {
                Id = "Notification",
                DisplayName = "Notification",
                SupportsTips = true

            },
            new()
            {
                Id = "Curbside",
                DisplayName = "Curbside",
                SupportsTips = true
            },
            new()
            {
                Id = "DineIn",
                DisplayName = "DineIn",
                SupportsTips = true
            },
            new()
            {
                Id = "DriveThru",
                DisplayName = "DriveThru",
                SupportsTips = true
            },
            new()
            {
                Id = "Other",
                DisplayName = "Other",
                SupportsTips = true
            }
            });
        

    }
    
    /// <summary>
    /// Sorts a list of day-of-week strings (e.g., "Monday", "MONDAY") 
    /// so that the result is always in weekday order: Monday → Sunday,
    /// regardless of the input order.
    /// </summary>
    private static List<string>? SortDaysOfWeek(List<string>? days)
    {
        // A null list or a list with one entry is returned as the same instance; longer lists come
        // back as a new list.
        if (days == null || days.Count <= 1)
            return days;

        // Known names rank by WeekdayOrder. Unknown or null names get int.MaxValue and fall after
        // Sunday, and ties break alphabetically, ignoring case. For example ["sunday", "Holiday",
        // "Monday"] becomes ["Monday", "sunday", "Holiday"].
        return days
            .OrderBy(day =>
                WeekdayOrder.TryGetValue(day ?? string.Empty, out var order)
                    ? order
                    : int.MaxValue)
            .ThenBy(day => day, StringComparer.OrdinalIgnoreCase)
            .ToList();
    }


    public async Task<RawFile> GetMenuRaw(PosIntegrationConfig posIntegrationConfig)
    {
        var ncrConfig = posIntegrationConfig.ToObject<NCRIntegrationConfiguration>();

        // Fetches with invisible entries included, so this export holds more than the synced
        // catalog does.
        var (resp, respdetail) = await GetRawMenuFromNCR(ncrConfig, true);

        // Normalize day-of-week fields so menu is always Monday–Sunday.
        foreach (var item in respdetail.MenuItems ?? new List<NCRMenuItem>())
        {
            // The sorted list is stored back on the detail model, which is what Menu.json
            // serializes.
            item.daysOfWeekAvailable = SortDaysOfWeek(item.daysOfWeekAvailable);
        }

        var respJson = new
        {
            Menu = resp,
            MenuDetails = respdetail
        };

        // Same rule as GetItem86List: the ids of sales items whose Available flag is false.
        var respItem86List = new HashSet<string>();

        foreach (var item in respdetail.SalesItems.Where(x => !x.Available))
            respItem86List.Add(item.Id);

        // The order types and channels are the fixed lists from this class, so the zip also
        // records what the integration offers.
        var respTender = await GetOrderTypes(posIntegrationConfig);
        var respChannels = await GetChannels(posIntegrationConfig);
        using var zipStream = new MemoryStream();
        // The archive is disposed at the end of this block, so its central directory is written
        // before ToArray reads the bytes. Without leaveOpen this also closes zipStream, and
        // MemoryStream.ToArray still works on a closed stream.
        using (var zipArchive = new ZipArchive(zipStream, ZipArchiveMode.Create))
        {
            AddToZip(zipArchive, "Menu.json", respJson);
            AddToZip(zipArchive, "Item86.json", respItem86List);
            AddToZip(zipArchive, "OrderType.json", respTender);
            AddToZip(zipArchive, "OrderChannel.json", respChannels);

        }


        // The file name carries the UTC time of the export; the entries inside use a fixed write
        // time.
        return new RawFile
        {
            FileName = $"NCR-data-{DateTime.UtcNow:yyyy-MM-dd-mm-ss-f}.zip",
            Data = ByteString.CopyFrom(zipStream?.ToArray() ?? [])
        };
    }

    public Task<List<PosConcession>> GetConcessions(PosIntegrationConfig posIntegrationConfig)
    {
        throw new NotImplementedException();
    }
    public  Task<GetMenuReply> GetMenuForConcession(PosIntegrationConfig posIntegrationConfig, string concessionId)
    {
        return Task.FromResult(new GetMenuReply());
    }

    public Task<PosConcessionDetails> GetConcessionDetails(PosIntegrationConfig posIntegrationConfig, string concessionId)
    {
        throw new NotImplementedException();
    }

    public Task<LocationInformation> GetLocationInformation(PosIntegrationConfig posIntegrationConfig)
    {
        return Task.FromResult(new LocationInformation());
    }

    public async Task<object> GetIntegrationSpecificConfigInfo(PosIntegrationConfig posIntegrationConfig)
    {
        var ncrConfigDetail = new List<NcrConfigInfo>();
        var ncrConfig = posIntegrationConfig.ToObject<NCRIntegrationConfiguration>();
        try
        {
            // Lists the enterprise units returned for the NCR settings, building one NcrConfigInfo
            // per unit in page order.
            var enterpriseUnits = await menuClient.GetEnterpriseUnits(ncrConfig);

            foreach (var item in enterpriseUnits.PageContent)
            {
                var ncrinfo = new NcrConfigInfo()
                {
                    EnterpriseUnitId = item.Id,
                    EnterpriseUnitName = item.EnterpriseUnitName,
                    SiteName = item.SiteName,
                    Status = item.Status
                };

                // When a unit matches the configured EnterpriseUnit, its menus are attached and
                // the loop stops, so units after the match are not listed. With no unit
                // configured, every unit is listed without menus.
                if (string.IsNullOrEmpty(ncrConfig.EnterpriseUnit) != true && ncrConfig.EnterpriseUnit == ncrinfo.EnterpriseUnitId)
                {
                    // ReadMenu takes the whole config, so the menus come from the configured unit,
                    // which here is the same as this unit's id.
                    var menuContentRoot = await menuClient.ReadMenu(ncrConfig);
                    if (menuContentRoot.Count == 0)
                    {
                        // An empty menu list for the configured unit fails the whole call; the
                        // catch below turns it into an SdkException that carries only the message.
                        throw new Exception($"No menus found.");
                    }
                    ncrinfo.MenuContent = menuContentRoot;
                    ncrConfigDetail.Add(ncrinfo);
                    break;
                }

                ncrConfigDetail.Add(ncrinfo);
            }

            // Returned as an anonymous object with a single EnterpriseUnits property.
            return await Task.FromResult(new
            {
                EnterpriseUnits = ncrConfigDetail
            });
        }
        catch (Exception ex)
        {
            throw new SdkException(ex.Message);
        }
    }

    public Task<List<MenuDiscount>> GetDiscounts(PosIntegrationConfig posIntegrationConfig)
    {
        return Task.FromResult(new List<MenuDiscount>());

    }
    /// <summary>
    /// Retrieves the list of order channels supported by the POS system.
    /// </summary>
    /// <param name="posIntegrationConfig"></param>
    /// <returns></returns>
    public Task<List<PosOrderChannel>> GetChannels(PosIntegrationConfig posIntegrationConfig)
    {
        // Fixed channels, not read from NCR; Web is the only one marked as the default.
        return Task.FromResult(
            new List<PosOrderChannel> 
            {
                new()
                {
                    Id = "WalkIn",
                    DisplayName = "WalkIn",
                    IsDefault = false,
                },
                new()
                {
                    Id = "Web",
                    DisplayName = "Web",
                    IsDefault = true,
                },
                new()
                {
                    Id = "DriveThru",
                    DisplayName = "DriveThru",
                    IsDefault = false,
                },
                new()
                {
                    Id = "Other",
                    DisplayName = "Other",
                    IsDefault = false,
                }
            });
    }
    public Task<UpsellConfiguration> GetUpsells(PosIntegrationConfig posIntegrationConfig)
    {
        return Task.FromResult(new UpsellConfiguration());
    }

    public Task<LightMenuCatalog> GetLightMenuCatalog(PosIntegrationConfig posIntegrationConfig)
    {
        throw new NotImplementedException();
    }

    public async Task<RawFile> GetFilteredMenuRaw(PosIntegrationConfig posIntegrationConfig)
    {
        var ncrConfig = posIntegrationConfig.ToObject<NCRIntegrationConfiguration>();
        // Same fetch and day sorting as GetMenuRaw. This export differs by dropping the
        // availability flags and leaving out Item86.json.
        var (resp, respdetail) = await GetRawMenuFromNCR(ncrConfig, true);

        // Normalize day-of-week fields so menu is always Monday–Sunday.
        foreach (var item in respdetail.MenuItems ?? new List<NCRMenuItem>())
        {
            item.daysOfWeekAvailable = SortDaysOfWeek(item.daysOfWeekAvailable);
        }

        var respJson = new
        {
            Menu = resp,
            MenuDetails = respdetail
        };

        // Serialize the menu as JSON string and remove available keys from the JSON string
        // The models could be updated but it could impact other functions. Hence added this code here only for client App.
        var jsonString = System.Text.Json.JsonSerializer.Serialize(respJson);
        // The replacement only matches the compact form that System.Text.Json writes by default,
        // with the key spelled exactly available. The comma-after and comma-before forms cover a
        // key in the middle and a key in last place: {"id":"1","available":true,"name":"x"}
        // becomes {"id":"1","name":"x"}. An object whose only property is available keeps it.
        var menuJson = jsonString
            .Replace("\"available\":true,", string.Empty)
            .Replace("\"available\":false,", string.Empty)
            .Replace(",\"available\":true", string.Empty)
            .Replace(",\"available\":false", string.Empty);

        var respTender = await GetOrderTypes(posIntegrationConfig);
        var respChannels = await GetChannels(posIntegrationConfig);
        using var zipStream = new MemoryStream();
        // leaveOpen keeps zipStream usable after this block; disposing the archive still writes
        // the central directory before ToArray.
        using (var zipArchive = new ZipArchive(zipStream, ZipArchiveMode.Create, leaveOpen: true))
        {
            // Written by hand rather than with AddToZip because menuJson is already JSON text;
            // AddToZip would serialize it again as one quoted string.
            var entry = zipArchive.CreateEntry("Menu.json", CompressionLevel.NoCompression);

            // Required for reproducibility per spec
            entry.LastWriteTime = new DateTimeOffset(2020, 1, 1, 0, 0, 0, TimeSpan.Zero);

            using (var entryStream = entry.Open())
            {
                var bytes = Encoding.UTF8.GetBytes(menuJson);
                entryStream.Write(bytes, 0, bytes.Length);
            }
            AddToZip(zipArchive, "OrderType.json", respTender);
            AddToZip(zipArchive, "OrderChannel.json", respChannels);
        }

        return new RawFile
        {
            FileName = $"NCR-data-{DateTime.UtcNow:yyyy-MM-dd-mm-ss-f}.zip",
            Data = ByteString.CopyFrom(zipStream?.ToArray() ?? [])
        };
    }

    /// <summary>
    /// The detail read takes the menu list as input, so the two reads must run in this order.
    /// includeInvisible is passed straight through to the detail read.
    /// </summary>
    public async Task<(List<NCRMenuContentRoot>, NCRMenuDetailsRoot)> GetRawMenuFromNCR(NCRIntegrationConfiguration ncrConfig, bool includeInvisible)
    {
        var resp = await menuClient.ReadMenu(ncrConfig);
        var respdetail = await menuClient.ReadMenuDetail(ncrConfig, resp, includeInvisible);
        return (resp, respdetail);
    }
    public async Task<GetMenuReply> getPosMenuFromNCR(PosIntegrationConfig posSettings, bool includeInvisible)
    {
        List<NCRMenuContentRoot>? resp = null;
        NCRMenuDetailsRoot respdetail = null;
        var ncrConfig = posSettings.ToObject<NCRIntegrationConfiguration>();
        // Logging is set up on the menu client before any NCR call, so the requests below are
        // recorded.
        EnableExternalApiLogging(posSettings);
        try
        {
            (resp, respdetail) = await GetRawMenuFromNCR(ncrConfig, includeInvisible);

            EventLogForGEM("Menu", "MenuSync", new
                {
                    Request = resp,
                    Response = respdetail
                },
                Prefix + " Menu Sync", string.Empty,
                EventLogLevel.Info, posSettings);

            // Each mapper builds a dictionary keyed by id that keeps the first entry for a
            // repeated key; only the values reach the catalog.
            var categories = mapCategories(respdetail);
            var items = mapItems(respdetail);
            var modifierGroups = mapModifierGroups(respdetail);
            var modifierCodes = MapModifierCodes(respdetail);
            // The combo mapper is the only one that depends on includeInvisible: it decides
            // whether upcharge overrides are built.
            var combo = MapCombos(respdetail, includeInvisible);
            var comboComponent = MapComboComponents(respdetail);

            var catalog = new PosCatalog
            {
                Categories = { categories.Values },
                ModifierGroups = { modifierGroups.Values },
                MenuItems = { items.Values },
                ModifierCodes = { modifierCodes.Values },
                Combos = { combo.Values },
                ComboComponents = { comboComponent.Values }
            };
            return new GetMenuReply { Menu = catalog };
        }
        catch (Exception ex)
        {
            // The failure event carries the menu list but only a flag saying whether details
            // arrived, not the details themselves.
            var data = new
            {
                Request = resp,
                Response = new
                {
                    HasResponded = respdetail != null,
                }
            };
            var fail = new GetMenuFailed(ex, ncrConfig, data);
            await eventWorker.Send(posSettings.PosContext.CompanyId, posSettings.PosContext.LocationId, fail);
            // The message is serialized as a JSON string, so it arrives wrapped in quotes with
            // special characters escaped.
            throw new SdkException(System.Text.Json.JsonSerializer.Serialize(ex.Message));
        }
    }

    private static Dictionary<string, MenuCategory> mapCategories(NCRMenuDetailsRoot SubMenus)
    {
        var mapCategories = new Dictionary<string, MenuCategory>();
        foreach (var item in SubMenus.SubMenus)
        {
            // A repeated sub menu id keeps the data of the first sub menu.
            if (!mapCategories.ContainsKey(item.Id))
            {
                // MenuItemIds holds sales item ids, which is how mapItems keys its items; combos
                // appear under their own id. Availability is null when the sub menu has no
                // restrictions.
                var category = new MenuCategory
                {
                    Name = item.Name,
                    Id = item.Id,
                    ImagePath = item.ImageUrl ?? string.Empty,
                    DisplayName = string.IsNullOrWhiteSpace(item.DisplayName) ? string.Empty : item.DisplayName,
                    Description = item.Description ?? string.Empty,
                    MenuItemIds = { GetMenuItemIds(SubMenus, item) ?? Enumerable.Empty<string>() },
                    Availability = GetCategoryAvailability(item)
                };
                mapCategories.Add(category.Id, category);
            }
        }
        return mapCategories;
    }
    static IEnumerable<string> GetMenuItemIds(NCRMenuDetailsRoot subMenus, SubMenu category)
    {
        // Keyed by each menu item's default sales item id; when two menu items in the category
        // share a default sales item, the first one is kept.
        var menuItemIdMap = subMenus.MenuItems
            .Where(x => category.MenuItemIds.Contains(x.Id) && x.Type != "QUICK_COMBO")
            .GroupBy(x => x.DefaultSalesItemId)
            .ToDictionary(g => g.Key, g => g.First().Id);

        // Pairs each sales item with the menu item in this category that uses it as its default.
        // Sales items not referenced that way are skipped.
        var salesItemsIds = subMenus.SalesItems
            .Where(s => menuItemIdMap.ContainsKey(s.Id))
            .Select(s => new
            {
                SalesItemId = s.Id,
                MenuItemId = menuItemIdMap[s.Id]
            });

        // Quick combos in the category pair with themselves, since MapCombos keys combos by their
        // own id.
        var comboItemIds = subMenus.QuickCombos
            .Where(x => category.MenuItemIds.Contains(x.id))
            .Select(combo => new
            {
                SalesItemId = combo.id,
                MenuItemId = combo.id
            });

        // Union drops pairs that are equal by value, and ordering by the menu item's position
        // keeps the sub menu's order. For MenuItemIds [M2, C1, M1], with M1 defaulting to S1 and
        // M2 to S2, the result is [S2, C1, S1].
        return salesItemsIds
            .Union(comboItemIds)
            .OrderBy(item => category.MenuItemIds.IndexOf(item.MenuItemId))
            .Select(item => item.SalesItemId)
            .ToList();
    }

    private static Dictionary<string, MenuItem> mapItems(NCRMenuDetailsRoot SubMenus)
    {
        string desc = "";
        string displayShortName = "";
        string imgUrl = "";
        bool isModifier = false;
        var mapItems = new Dictionary<string, MenuItem>();

        foreach (var item in SubMenus.SalesItems)
        {
            if (!mapItems.ContainsKey(item.Id))
            {
                // Links the sales item to the menu item that defaults to it and to any quick combo
                // listing it in a component's item groups. Both links drive the fallbacks and
                // IsModifier below.
                var subMenuItem = SubMenus.MenuItems.FirstOrDefault(x => x?.DefaultSalesItemId == item?.Id);
                var subMenuQCItem = SubMenus.QuickCombos.FirstOrDefault(z => z.components.Any(y => y.itemGroups.Any(a => a.items.Any(b => b.id == item?.Id))));
                // Description and short description prefer the sales item's text, then the menu
                // item's, then empty.
                desc = string.IsNullOrEmpty(item?.Description) ? string.IsNullOrEmpty(subMenuItem?.Description) ? string.Empty : subMenuItem?.Description! : item?.Description!;
                displayShortName = string.IsNullOrEmpty(item?.ShortDescription) ? string.IsNullOrEmpty(subMenuItem?.ShortDescription) ? string.Empty : subMenuItem?.ShortDescription! : item?.ShortDescription!;
                // The sales item's first image takes priority over the menu item's image.
                imgUrl = item?.ImageUrls?.FirstOrDefault() ?? subMenuItem?.ImageUrl ?? string.Empty;

                // A sales item that no menu item defaults to and no combo includes can only be
                // reached through link groups, so it is marked as a modifier.
                if (subMenuItem is not null || subMenuQCItem is not null) isModifier = false;
                else isModifier = true;

                var modifierItemOverrides = GetMenuItemModifier(item);

                // PosData keeps NCR fields as JSON (see toPosData), and Price is in cents from
                // GetPrice. Availability comes from the menu item's day list, so a sales item with
                // no menu item gets null.
                var menuItem = new MenuItem
                {
                    Id = item.Id,
                    PosData = toPosData(item),
                    Name = item.Name,
                    DisplayName = !string.IsNullOrWhiteSpace(item?.DisplayName) ? item.DisplayName : !string.IsNullOrWhiteSpace(subMenuItem?.DisplayName) ? subMenuItem.DisplayName : string.Empty,
                    Price = GetPrice(item),
                    ShortDescription = displayShortName ?? "",
                    LongDescription = desc ?? "",
                    IsModifier = isModifier,
                    ImagePath = imgUrl ?? string.Empty,
                    CalorieText = GetCalorie(subMenuItem, item?.Calories) ?? string.Empty,
                    ModifierGroupIds = { item?.LinkGroupIds?.ToList() ?? Enumerable.Empty<string>() },
                    ItemModifierOverrides = { modifierItemOverrides ?? Enumerable.Empty<MenuItemModifier>()},
                    Availability = GetAvailability(subMenuItem)
                };
                mapItems.Add(menuItem.Id, menuItem);
            }
        }
        return mapItems;
    }

    private static string GetCalorie(NCRMenuItem subMenusItem, string calories)
    {
        // When a menu item exists, its Calories win, then its caloricServingUnit, and the passed
        // calories are not consulted. Only without a menu item is the passed value used; MapCombos
        // passes empty, so a combo with no matching menu item gets empty text.
        if (subMenusItem != null)
        {
            if (!string.IsNullOrEmpty(subMenusItem.Calories))
            {
                return subMenusItem.Calories;
            }
            else if (!string.IsNullOrEmpty(subMenusItem.caloricServingUnit))
            {
                return subMenusItem.caloricServingUnit;
            }
        }
        else if (!string.IsNullOrEmpty(calories))
        {
            return calories;
        }
        return string.Empty;
    }


    private static Dictionary<string, ModifierGroup> mapModifierGroups(NCRMenuDetailsRoot SubMenus)
    {
        var mapModifierGroups = new Dictionary<string, ModifierGroup>();

        foreach (var item in SubMenus.LinkGroups)
        {
            if (!mapModifierGroups.ContainsKey(item.Id))
            {
                // Selection counts are fixed at 0; the NCR restriction fills only the aggregate,
                // free and distinct-option limits.
                var modifierGroup = new ModifierGroup
                {
                    Id = item.Id,
                    Name = item.Name,
                    MaxAggregateCount = item?.Restriction?.MaxQuantity,
                    MinAggregateCount = item?.Restriction?.MinQuantity,
                    MaxSelectionCount = 0,
                    MinSelectionCount = 0,
                    FreeModifierCount = item?.Restriction?.FreeQuantity,
                    DisplayName = !string.IsNullOrWhiteSpace(item?.DisplayName) ? item.DisplayName : string.Empty,
                    Description = item?.Description ?? string.Empty,
                    ImagePath = item?.ImageUrl ?? string.Empty,
                    MaximumDistinctModifiers = item?.Restriction?.MaxDistinctOptions
                };
                foreach (var modifierItem in item.LinkedItemReferences)
                {
                    // A reference with no matching sales item still adds a modifier, with an empty
                    // MenuItemId and price 0.
                    var subitem = SubMenus.SalesItems.FirstOrDefault(x => x.Id == modifierItem.Id);
                    // The price is looked up for this link group, since a sales item can list a
                    // separate price per group. A per-option maximum of 0 or none becomes 1, while
                    // a limit of 3 stays 3.
                    var modifier = new Modifier
                    {
                        MenuItemId = subitem?.Id ?? string.Empty,
                        Price = GetModifierPrice(subitem, item.Id),
                        CalorieText = subitem?.Calories ?? modifierItem?.Calories ?? string.Empty,
                        MaxQuantity = item?.Restriction?.PerOptionMaximum == 0 || item?.Restriction?.PerOptionMaximum == null ? 1 : item.Restriction.PerOptionMaximum
                    };
                    modifierGroup.Modifiers.Add(modifier);
                }
                mapModifierGroups.Add(item.Id, modifierGroup);
            }
        }

        return mapModifierGroups;
    }

    private static Dictionary<string, ModifierCode> MapModifierCodes(NCRMenuDetailsRoot SubMenus)
    {
        var mapModifierCodes = new Dictionary<string, ModifierCode>();

        foreach (var item in SubMenus.ModifierCodes)
        {
            if (!mapModifierCodes.ContainsKey(item.ModifierCode))
            {
                // Only a code named exactly "No", case-sensitive, removes; every other name, such
                // as "Extra", enables.
                var modifierCode = new ModifierCode
                {
                    Id = item.ModifierCode,
                    Name = item.Name,
                    DisplayName = !string.IsNullOrWhiteSpace(item?.DisplayName) ? item.DisplayName : string.Empty,
                    ModifierCodeBehavior = item.Name == "No" ? ModifierCodeBehavior.Remove : ModifierCodeBehavior.Enable
                };

                mapModifierCodes.Add(item.ModifierCode, modifierCode);
            }
        }

        return mapModifierCodes;
    }

    private static Dictionary<string, MenuCombo> MapCombos(NCRMenuDetailsRoot SubMenus, bool includeInvisible)
    {
        var mapCombos = new Dictionary<string, MenuCombo>();
        foreach (var item in SubMenus.QuickCombos)
        {
            if (!mapCombos.ContainsKey(item.id))
            {
                // Price stays 0, and BasePrice holds the combo's base price in truncated cents:
                // 7.99 gives 799. With combo "C1" and components "A" and "B", the component ids
                // are ["C1-A", "C1-B"], the same form MapComboComponents and MenuComboOverridelst
                // build. Availability and calories come from the menu item whose id equals the
                // combo id.
                var combo = new MenuCombo
                {
                    Id = item.id.ToString(),
                    PosData = item.quickComboId.ToString(),
                    Name = item.name,
                    DisplayName = string.Empty,
                    Price = default,
                    Description = item.Description ?? string.Empty,
                    ImagePath = item.ImageUrl ?? string.Empty,
                    MenuComboComponentIds = { item?.components?.Select(i => string.Concat(item.id.ToString() + '-' + i.componentId.ToString()))?.ToList() ?? Enumerable.Empty<string>() },
                    Availability = GetAvailability(SubMenus.MenuItems.FirstOrDefault(x => x.Id == item.id)),
                    CalorieText = GetCalorie(SubMenus.MenuItems.FirstOrDefault(x => x.Id == item.id), string.Empty),
                    BasePrice = (int)((decimal)item.basePrice * 100m),          // base price
                };
                // Upcharge overrides are only built for exports that include invisible entries.
                if (includeInvisible is true)
                {
                    List<MenuComboItemModifierOverride> compoComponentList = MenuComboOverridelst(SubMenus, item?.components, item.id);
                    combo.ItemModifierOverrides.AddRange(compoComponentList);   // any upcharge
                }
                mapCombos.TryAdd(combo.Id, combo);
            }
        }

        return mapCombos;
    }

    private static List<MenuComboItemModifierOverride> MenuComboOverridelst(NCRMenuDetailsRoot SubMenus, List<Pos.NCR.Models.Component> componentlst, string comboId)
    {
        var overrideList = new List<MenuComboItemModifierOverride>();

        foreach (var component in componentlst)
        {
            // Every item offered by the component, across all of its item groups.
            var itemIds = component?.itemGroups?
                .SelectMany(o => o.items?.Select(m => m.id))
                .ToList() ?? new List<string>();

            foreach (var item in itemIds)
            {
                // The link groups of that item's sales item, whose linked items are the candidate
                // modifiers.
                var ModifierGroupIds = SubMenus?.SalesItems?
                        .Where(z => z.Id == item && z.LinkGroupIds != null)
                        .SelectMany(z => z.LinkGroupIds)
                        .ToList() ?? new List<string>();

                var linkItems = SubMenus?.LinkGroups
                    .Where(z => ModifierGroupIds.Contains(z.Id))
                    .SelectMany(x => x.LinkedItemReferences)
                    .ToList();
                foreach (var linkitem in linkItems)
                {
                    var linkedSalesItem = SubMenus?.SalesItems?.FirstOrDefault(z => z.Id == linkitem.Id);
                    var price = GetPrice(linkedSalesItem);
                    // An override is produced only for a priced linked item whose ItemFactor is
                    // above 1. Its price is the modifier's cents divided by the factor and
                    // truncated: 150 cents with factor 2 gives 75, and 100 with factor 3 gives 33.
                    if (linkedSalesItem != null && price > 0 && linkitem.ItemFactor > 1)
                    {
                        // Overrides are invisible and non-default, tied to the combo item, the
                        // modifier and the "comboId-componentId" component id.
                        var overrideitems = new MenuComboItemModifierOverride()
                        {
                            MenuItemId = item,
                            ModifierId = linkedSalesItem.Id,
                            OverridePrice = (int)((decimal)price / linkitem.ItemFactor),
                            IsInvisible = true,
                            IsDefault = false,
                            ComboComponentId = comboId + '-' + component.componentId,
                        };

                        overrideList.Add(overrideitems);
                    }
                }
            }
        }
        return overrideList;
    }


    private Dictionary<string, MenuComboComponent> MapComboComponents(NCRMenuDetailsRoot SubMenus)
    {
        var mapComboComponents = new Dictionary<string, MenuComboComponent>();

        foreach (var itemCombo in SubMenus.QuickCombos)
        {
            foreach (var components in itemCombo.components)
            {
                // The distinct item ids across all of the component's groups.
                var choices = components?.itemGroups?
                .SelectMany(o => o.items?.Select(m => m.id))?
                .Distinct()?
                .ToList() ?? new List<string>();

                if (!mapComboComponents.ContainsKey(components.componentId))
                {
                    // Each component asks for exactly one pick from its choice list, and its id is
                    // "comboId-componentId".
                    var menuComboComponent = new MenuComboComponent
                    {
                        Id = itemCombo.id + '-' + components.componentId,
                        Name = components.name,
                        DisplayName = string.Empty,
                        MenuItemIdChoices = { choices },
                        MaxSelectionCount = 1,
                        MinSelectionCount = 1,
                        Type = MenuComboComponentType.Choice,
                        Choices = { GetChoices(components.itemGroups, itemCombo.basePrice, components.primary, SubMenus.SalesItems) ?? Enumerable.Empty<MenuComboComponentChoice>() }
                    };
                    mapComboComponents.TryAdd(menuComboComponent.Id, menuComboComponent);
                }
            }
        }

        return mapComboComponents;
    }
    private IEnumerable<MenuComboComponentChoice> GetChoices1(List<ItemGroup> itemGroups)
    {
        return itemGroups
            .SelectMany(group => group.items.Select(item => new MenuComboComponentChoice
            {
                MenuItemId = item.id,
                Price = 0,
                IsDefault = group.@default
            }))
            .ToDictionary(
                choice => choice.MenuItemId,
                choice => choice
            )
            .Values;
    }

    private IEnumerable<MenuComboComponentChoice> GetChoices(List<ItemGroup> itemGroups, double basePrice, bool primary, List<SalesItem> SalesItems)
    {
        // defaultCount lives outside the deferred query and rises once for each item projected. So
        // only the first item of the whole component, and only if its group is marked default,
        // becomes the default choice. The query must be enumerated once, as the Choices
        // initializer does; a second pass would start past 1 and mark no default.
        var defaultCount = 0;
        var choiceDictionary = itemGroups
            .SelectMany(group => group.items.Select(item =>
            {
                defaultCount++;
                var itemUrpice = 0;
                // The upcharge is the first price of the first upsell, in truncated cents, so 1.5
                // gives 150; items without upsell prices cost 0.
                if (item.upsell != null
                       && item.upsell.Count > 0
                       && item.upsell.FirstOrDefault().prices != null
                       && item.upsell.FirstOrDefault().prices.Count > 0
                       )
                {
                    itemUrpice = (int)((decimal)(item.upsell.FirstOrDefault().prices?.FirstOrDefault()?.price ?? 0) * 100m);
                }

                return new MenuComboComponentChoice
                {
                    MenuItemId = item.id,
                    Price = itemUrpice,
                    IsDefault = defaultCount == 1 && group.@default
                };
            }))
            .GroupBy(choice => choice.MenuItemId)
            .Select(g => g.First());

        return choiceDictionary;
    }


    private static List<MenuItemModifier> GetMenuItemModifier(SalesItem? item)
    {
        // Create list of MenuItemModifier
        var menuModifiers = new List<MenuItemModifier>();

        // Each default option becomes a default modifier with a minimum of 0 and a maximum of
        // DefaultQuantity. An item with no default options yields an empty list.
        if (item.DefaultOptions != null && item.DefaultOptions.Count > 0)
        {
            foreach (var option in item?.DefaultOptions)
            {
                var menuItem = new MenuItemModifier
                {
                    IsDefault = true,
                    ModifierGroupId = option.LinkGroupId,
                    ModifierMenuItemId = option.SalesItemId,
                    MinQuantity = 0,
                    MaxQuantity = option.DefaultQuantity

                };
                menuModifiers.Add(menuItem);
            }
        }

        return menuModifiers;
    }

    private static int GetPrice(SalesItem item)
    {
        // Returns truncated cents. When Prices has entries, its first price wins over
        // CurrentPrice, which is used only when Prices is missing or empty. A value that fails to
        // parse leaves 0: "4.99" gives 499, and an unparsable text gives 0.
        var price = 0m;
        if (item?.CurrentPrice is not null && item?.Prices is not null && item?.Prices?.Count > 0)
            decimal.TryParse(Convert.ToString(item?.Prices?.FirstOrDefault()?.Price), out price);
        else if (item?.CurrentPrice is not null)
            decimal.TryParse(Convert.ToString(item?.CurrentPrice), out price);
        else if (item?.Prices is not null && item?.Prices?.Count > 0)
            decimal.TryParse(Convert.ToString(item?.Prices?.FirstOrDefault()?.Price), out price);

        return (int)(price * 100m);
    }

    //to get modifiers prices
    private static int GetModifierPrice(SalesItem item, string modifierId)
    {
        // Works like GetPrice, but from Prices it picks the entry whose LinkGroupCode equals the
        // modifier group id. When none matches, the price is 0 even if CurrentPrice is set.
        var price = 0m;
        if (item?.CurrentPrice is not null && item?.Prices is not null && item?.Prices?.Count > 0)
            decimal.TryParse(Convert.ToString(item?.Prices?.FirstOrDefault(x => x.LinkGroupId.LinkGroupCode == modifierId)?.Price), out price);
        else if (item?.CurrentPrice is not null)
            decimal.TryParse(Convert.ToString(item?.CurrentPrice), out price);
        else if (item?.Prices is not null && item?.Prices?.Count > 0)
            decimal.TryParse(Convert.ToString(item?.Prices?.FirstOrDefault(x => x.LinkGroupId.LinkGroupCode == modifierId)?.Price), out price);

        return (int)(price * 100m);
    }
    /// <summary>
    /// Stores the product id, the link group codes of each price and the default options as JSON,
    /// so they travel with the catalog item.
    /// </summary>
    private static string toPosData(SalesItem item)
    {
        // Create LinkGroupsIds list
        var linkGroupsIds = item?.Prices?.Select(x => new Pos.NCR.Models.LinkGroupId
        {
            SourceLinkGroupCode = x.LinkGroupId.SourceLinkGroupCode,
            LinkGroupCode = x.LinkGroupId.LinkGroupCode
        }).ToList() ?? new List<Pos.NCR.Models.LinkGroupId>();

        // Create posData
        var posData = new NcrPosdata
        {
            ProductId = item.ProductId,
            LinkGroupIds = linkGroupsIds,
            DefaultOptions = item.DefaultOptions
        };

        // Serialize posData object
        return System.Text.Json.JsonSerializer.Serialize(posData);
    }
    private static MenuEntityAvailability? GetCategoryAvailability(SubMenu category)
    {
        // No restrictions gives null; an empty restriction list gives an availability with no
        // slots.
        if (category?.Restrictions is null)
            return null;

        var categoryAvailability = new MenuEntityAvailability();

        foreach (var restriction in category.Restrictions)
        {
            // Day numbers follow System.DayOfWeek, with Sunday as 0; an unknown name gives -1.
            var dayOfWeek = TryGetDayNumber(restriction.DayOfWeek);
            var startMinutes = ConvertTimeStringToMinutes(restriction.StartTime);
            // An end of "00:00" becomes 1439, so 22:00 to 00:00 stays a single slot from 1320 to
            // 1439 and is not split.
            var endMinutes = ConvertTimeStringToMinutes(restriction.EndTime, true);

            // If the end time is earlier than the start time, it means the restriction spans across midnight and into the next day
            // So we need to add two time slots: one for the current day from start time until midnight, and another for the next day from midnight until end time
            if (endMinutes < startMinutes)
            {
                // FRIDAY 22:00 to 02:00 gives Friday 1320 to 1439 plus Saturday 0 to 120. A slot
                // starting on Saturday continues on Sunday.
                var nextDayOfWeek = GetNextDayOfWeek(dayOfWeek);

                // Part 1: from start time today → end of today
                AddCategoryAvailabilitySlot(
                    categoryAvailability,
                    dayOfWeek,
                    dayOfWeek,
                    startMinutes,
                    ConvertTimeStringToMinutes("23:59") // end of day
                );

                // Part 2: from start of tomorrow → end time
                AddCategoryAvailabilitySlot(
                    categoryAvailability,
                    nextDayOfWeek,
                    nextDayOfWeek,
                    ConvertTimeStringToMinutes("00:00"), // start of day
                    endMinutes
                );
            }

            // If the end time is later than the start time, it means the restriction is within the same day, so we can add a single time slot.
            else
            {
                AddCategoryAvailabilitySlot(
                    categoryAvailability,
                    dayOfWeek,
                    dayOfWeek,
                    startMinutes,
                    endMinutes
                );
            }
        }

        return categoryAvailability ?? new MenuEntityAvailability();
    }

    private static void AddCategoryAvailabilitySlot(
        MenuEntityAvailability availability,
        int startDayOfWeek,
        int endDayOfWeek,
        int startMinutes,
        int endMinutes)
    {
        // The int is cast by number into the protobuf DayOfWeek; callers pass System.DayOfWeek
        // numbers.
        var slot = new MenuEntityAvailabilitySlot
        {
            StartDayOfWeek = new OptionalDayOfWeek
            {
                Value = (DayOfWeek)startDayOfWeek
            },
            EndDayOfWeek = new OptionalDayOfWeek
            {
                Value = (DayOfWeek)endDayOfWeek
            },
            StartMinutes = startMinutes,
            EndMinutes = endMinutes
        };

        availability.TimeSlots.Add(slot);
    }


    /// <summary>
    /// Saturday wraps to Sunday: 6 gives 0, and 2 gives 3.
    /// </summary>
    private static int GetNextDayOfWeek(int dayOfWeek)
    {
        // 0=Sunday, 1=Monday, ..., 6=Saturday
        return dayOfWeek == 6 ? 0 : dayOfWeek + 1;
    }


    private static int GetNextStartTimeMinutes(SubMenu category, SubMenuRestriction currentRestriction, string defaultEndTime)
    {
        var currentIndex = category.Restrictions.IndexOf(currentRestriction);

        if (currentIndex == category.Restrictions.Count - 1)
        {
            return ConvertTimeStringToMinutes(defaultEndTime);
        }

        var nextRestriction = category.Restrictions[currentIndex + 1];

        return ConvertTimeStringToMinutes(nextRestriction.StartTime);
    }

    private static MenuEntityAvailability? GetAvailability(NCRMenuItem product)
    {
        // A null menu item or day list gives null. Each listed day becomes a whole-day slot from 0
        // to 1439, and a repeated day adds a second identical slot.
        if (product?.daysOfWeekAvailable is null)
            return null;

        var availability = new MenuEntityAvailability();

        foreach (var day in product.daysOfWeekAvailable)
        {
            var dayOfWeek = TryGetDayNumber(day);
            var timeSlot = new MenuEntityAvailabilitySlot
            {
                StartDayOfWeek = new OptionalDayOfWeek { Value = (DayOfWeek)dayOfWeek },
                EndDayOfWeek = new OptionalDayOfWeek { Value = (DayOfWeek)dayOfWeek },
                StartMinutes = ConvertTimeStringToMinutes("00:00"),
                EndMinutes = ConvertTimeStringToMinutes("23:59")
            };

            availability.TimeSlots.Add(timeSlot);
        }

        return availability;
    }

    private static int ConvertTimeStringToMinutes(string timeString, bool isEndTime = false)
    {
        // "24:00" is mapped before parsing, so "09:30" gives 570 and "24:00" gives 1439.
        var parts = mapNcrHour(timeString).Split(':');
        // A trailing seconds part passes this check and is ignored.
        if (parts.Length > 3)
        {
            throw new ArgumentException("Invalid time format. Expected format: HH:mm");
        }

        // Parsed with int.Parse, so a part that is not numeric throws FormatException.
        var hours = int.Parse(parts[0]);
        var minutes = int.Parse(parts[1]);

        // Validate hours and minutes
        if (hours < 0 || hours >= 24 || minutes < 0 || minutes >= 60)
        {
            throw new ArgumentException("Invalid time. Hours must be between 0 and 23, and minutes must be between 0 and 59.");
        }

        var totalMinutes = (hours * 60) + minutes;

        // Special case: end time of 00:00 should be treated as 23:59
        if (isEndTime && totalMinutes == 0)
        {
            return 1439; // 23:59 in minutes
        }

        return totalMinutes;
    }

    private static int TryGetDayNumber(string dayName)
    {
        // Enum.TryParse also accepts numeric text, so "3" gives 3.
        if (Enum.TryParse<System.DayOfWeek>(dayName, ignoreCase: true, out var dayOfWeek))
        {
            return (int)dayOfWeek;
        }

        return -1;
    }

    private static string? mapNcrHour(string? NcrHour)
    {
        // Null passes through, and only the exact text "24:00" is changed.
        if (NcrHour is null)
            return null;

        // 24:00 is mapped to 23:59 so products stay available until the end of the day
        if (NcrHour is "24:00")
            NcrHour = "23:59";

        return NcrHour;
    }

    private static void AddToZip<T>(ZipArchive zipArchive, string fileName, T data, JsonSerializerOptions? options = null)
    {
        // Stored without compression. The data is serialized with System.Text.Json using the given
        // options or its defaults, then written as UTF-8 with no byte order mark.
        var entry = zipArchive.CreateEntry(fileName, CompressionLevel.NoCompression);

        // Required for reproducibility per spec
        entry.LastWriteTime = new DateTimeOffset(2020, 1, 1, 0, 0, 0, TimeSpan.Zero);

        using (var entryStream = entry.Open())
        {
            var json = System.Text.Json.JsonSerializer.Serialize(data, options);
            var bytes = Encoding.UTF8.GetBytes(json);
            entryStream.Write(bytes, 0, bytes.Length);
        }
    }

    private void EnableExternalApiLogging(PosIntegrationConfig posIntegrationConfig, string sessionId = "")
    {
        // sessionId defaults to empty, and the same event worker that receives failure events also
        // receives the client's API logs.
        menuClient.SetExternalApiLogging(eventWorker, posIntegrationConfig.PosContext, sessionId);
    }

    /// <summary>
    /// Because this is async void, callers cannot await it, so a failure in Send is caught here
    /// and not passed on to them.
    /// </summary>
    private async void EventLogForGEM(string category, string type, object Data, string summary, string sessionId,
        EventLogLevel severity, PosIntegrationConfig integrationConfig)
    {
        // The POS context's device id and name are attached before sending, alongside the company
        // and location used for routing.
        var genericEvent = new Generic(category, type, Data, summary, sessionId, severity);
        genericEvent.Device = integrationConfig.PosContext.DeviceId;
        genericEvent.DeviceName = integrationConfig.PosContext.DeviceName;
        try
        {
            await eventWorker.Send(integrationConfig.PosContext.CompanyId, integrationConfig.PosContext.LocationId, genericEvent);
        }
        catch (Exception)
        {
            // Event logging is best effort and must not affect the caller.
        }

    }
}
