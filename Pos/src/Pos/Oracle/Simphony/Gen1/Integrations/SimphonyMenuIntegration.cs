/*
 * Reads menu-related data that an on-site agent exported to blob storage and turns it into the
 * SDK's menu, discount, 86-list, order-type and tender models. Each data-reading method parses the
 * integration config and then takes one of two sources. When IsAgentV2 is true, the injected
 * storage service reads from the "menu" folder of the connector configuration. Otherwise an
 * AzureBlobClient is built from the location id and SAS URI. The method then deserializes
 * fixed-name XML or JSON files and maps them. Any failure is rethrown as an SdkException whose
 * logging payload holds the serialized original exception and whatever data had been read. Methods
 * with nothing to read return empty objects or null, or throw NotSupportedException. The only
 * shared state is the injected storage service.
 */
using Azure.Storage.Blobs.Models;
using Google.Protobuf.WellKnownTypes;
using Newtonsoft.Json;
using Pos.Oracle.Simphony.Gen1.Core.Extensions;
using Pos.Oracle.Simphony.Gen1.Models;
using Pos.Oracle.Simphony.Gen1.ProxyIntegrations;
using Pos.Sdk;
using Pos.Sdk.Exceptions;
using Pos.Sdk.PosIntegration;
using Pos.Sdk.Protos;
using Pos.Sdk.Services;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading.Tasks;
using static Pos.Sdk.Protos.SetupDiscountConditionEnum.Types;

namespace Pos.Oracle.Simphony.Gen1.Integrations
{
    /// <summary>
    /// Implements both the menu and config-interactor contracts, but every config-interactor call
    /// (health, webhooks, logs, manifest, configuration check) throws NotSupportedException.
    /// </summary>
    public class SimphonyMenuIntegration : IMenuPosIntegration, IPosIntegrationConfigInteractor
    {
        /// <summary>
        /// Used only on the IsAgentV2 path; the legacy path goes through a per-call AzureBlobClient
        /// instead.
        /// </summary>
        private readonly IPosSdkBlobStorageService posSdkBlobStorageService;

        public SimphonyMenuIntegration(IPosSdkBlobStorageService posSdkBlobStorageService)
        {
            this.posSdkBlobStorageService = posSdkBlobStorageService;
        }

        /// <summary>
        /// Concessions are not modelled for this point-of-sale, so details come back as an empty
        /// object rather than an error.
        /// </summary>
        public Task<PosConcessionDetails> GetConcessionDetails(PosIntegrationConfig posIntegrationConfig, string concessionId)
        {
            return Task.FromResult(new PosConcessionDetails());
        }

        /// <summary>
        /// An empty list, not null, so callers can iterate without a null check.
        /// </summary>
        public Task<List<PosConcession>> GetConcessions(PosIntegrationConfig posIntegrationConfig)
        {
            return Task.FromResult(new List<PosConcession>());
        }

        public async Task<List<MenuDiscount>> GetDiscounts(PosIntegrationConfig posIntegrationConfig)
        {
            var config = posIntegrationConfig.ToObject<SimphonyIntegrationConfiguration>();
            // Built on every call, even when the agent-v2 branch below ends up not using it.
            var blobClient = new AzureBlobClient(posIntegrationConfig.PosContext.LocationId, posIntegrationConfig.PosContext.BlobSasTokenUri);
            // Declared outside the try so the catch block can include it in the log payload; it
            // stays null if the download or deserialization fails.
            DbDiscountRoot response = null;

            try
            {
                response = config.IsAgentV2 == true ?
                    await posSdkBlobStorageService.DeserializeAgentXmlAsync<DbDiscountRoot>(posIntegrationConfig.PosContext.PosConnectorConfigurationId, "menu", "DbDiscount.xml") :
                    await blobClient.DeserializeXmlBlobItem<DbDiscountRoot>("DbDiscount.xml");

                var discounts = new List<MenuDiscount>();
                // A null response or null DbDiscounts collection throws here and is reported
                // through the SdkException in the catch block.
                foreach (var item in response.DbDiscounts)
                {
                    // A discount is kept only if it has a non-empty name and is not expired. It
                    // counts as not expired when there is no effectivity, when the end is
                    // DateTime.MinValue (treated as "no end"), or when the end is not earlier than
                    // the current UTC time. A discount whose end time has already passed is
                    // dropped entirely.
                    if (!string.IsNullOrEmpty(item.Name?.StringText) && (item.Effectivity == null || item.Effectivity.EndDateTime == DateTime.MinValue || !(item.Effectivity.EndDateTime < DateTime.UtcNow)))
                    {
                        // Id comes from DscntID while PosData stores ObjectNumber under the key
                        // "DscntID", so the two identifiers differ. Condition starts empty and
                        // only receives an And group if a recurrence produces day/time rules.
                        var discount = new MenuDiscount
                        {
                            Id = item.DscntID.ToString(),
                            Name = item.Name.StringText,
                            PosData = JsonConvert.SerializeObject(new
                            {
                                DscntID = item.ObjectNumber,
                            }),
                            Condition = new DiscountConditionVM(),
                        };

                        // Despite its name this is the AND container; each entry added to it must
                        // hold for the discount to apply.
                        var orConditions = new DiscountAndConditionVM();
                        // An EffectivityID of "0" is handled like a missing effectivity: no
                        // start/end dates and no day/time conditions are set.
                        if (item.Effectivity != null && item.Effectivity.EffectivityID != "0")
                        {
                            // If the start is unset but an end exists, the start becomes the
                            // current UTC time truncated to whole seconds. If both are unset,
                            // StartDate is null. Otherwise the stored start is used as UTC with
                            // milliseconds truncated. EndDate is null for MinValue, else the
                            // stored end as UTC.
                            discount.StartDate = item.Effectivity.StartDateTime == DateTime.MinValue && item.Effectivity.EndDateTime != DateTime.MinValue
                                ? DateTime.UtcNow.TruncateMilliseconds().AsUtc().ToTimestamp()
                                : item.Effectivity.StartDateTime == DateTime.MinValue ? null : item.Effectivity.StartDateTime.AsUtc().TruncateMilliseconds().ToTimestamp();
                            discount.EndDate = item.Effectivity.EndDateTime == DateTime.MinValue ? null : item.Effectivity.EndDateTime.AsUtc().ToTimestamp();
                            // RecurrenceDayOfWeek is read as a string of flag characters; each
                            // position holding '1' produces one day/time alternative whose
                            // DayOfWeek is that position's index.
                            if (!string.IsNullOrEmpty(item.Effectivity.RecurrenceDayOfWeek))
                            {
                                var or = new DiscountOrConditionVM { Kind = DiscountConditionEnum.DayAndTime };
                                var recurrence = item.Effectivity.RecurrenceDayOfWeek;
                                // Example: "0100001" yields two alternatives, with DayOfWeek 1 and
                                // DayOfWeek 6, both sharing the same start and end times.
                                for (int i = 0; i < recurrence.Length; i++)
                                {
                                    if (recurrence[i] == '1')
                                    {
                                        // The start and end values are converted the same way for
                                        // every flagged day, so every alternative in the group
                                        // gets identical times.
                                        var withinTime = Convert.ToInt32(item.Effectivity.ActiveStartTime).ConvertMinutesToTimeSpan();
                                        var activeEndTime = Convert.ToInt32(item.Effectivity.ActiveEndTime).ConvertMinutesToTimeSpan();
                                        or.Or.Add(new DiscountConditionVM
                                        {
                                            DayAndTime = new DiscountDayAndTimeConditionVM
                                            {
                                                DaysOfWeek = new DiscountDayOfWeekConditionVM
                                                {
                                                    DayOfWeek = i,
                                                },
                                                OrderTimes = new DiscountOrderTimeConditionVM
                                                {
                                                    StartHour = withinTime.Hours,
                                                    EndHour = activeEndTime == TimeSpan.Zero ? 23 : activeEndTime.Hours,
                                                    StartMinutes = withinTime.Minutes,
                                                    EndMinutes = activeEndTime == TimeSpan.Zero ? 59 : activeEndTime.Minutes
                                                },
                                            }
                                        });
                                    }
                                }
                                // A recurrence string with no '1' characters adds no group at all,
                                // rather than an empty OR that would match nothing.
                                if (or.Or.Count > 0)
                                {
                                    orConditions.And.Add(new DiscountConditionVM { Or = or });
                                }
                            }
                        }

                        // Leaves Condition.And unset when no rules were built, so such discounts
                        // carry an empty condition.
                        if (orConditions.And.Count > 0)
                        {
                            discount.Condition.And = orConditions;
                        }

                        discounts.Add(discount);
                    }
                }
                return discounts;
            }
            catch (Exception exception)
            {
                // No inner exception is attached; the original exception and the deserialized
                // response exist only inside the serialized securityLevelLogging text.
                throw new SdkException(exception: null, securityLevelLogging: JsonConvert.SerializeObject(new { exception, data = response }));
            }
        }

        public Task<object> GetIntegrationSpecificConfigInfo(PosIntegrationConfig posIntegrationConfig)
        {
            // Nothing integration-specific is exposed, so callers receive null rather than an
            // empty object.
            return Task.FromResult<object>(null);
        }

        public async Task<HashSet<string>> GetItem86List(PosIntegrationConfig posIntegrationConfig)
        {
            var config = posIntegrationConfig.ToObject<SimphonyIntegrationConfiguration>();
            var blobClient = new AzureBlobClient(posIntegrationConfig.PosContext.LocationId, posIntegrationConfig.PosContext.BlobSasTokenUri);
            Models.Item86List response = null;

            try
            {
                response = config.IsAgentV2 == true ?
                    await posSdkBlobStorageService.DeserializeAgentJsonAsync<Models.Item86List>(posIntegrationConfig.PosContext.PosConnectorConfigurationId, "menu", "item86List.json") :
                    await blobClient.DeserializeJsonBlobItem<Models.Item86List>("item86List.json");

                var item86List = new HashSet<string>();
                // A missing or empty file that deserializes to null yields an empty set instead of
                // an error. Duplicate item entries collapse because the result is a HashSet.
                if (response != null)
                {
                    foreach (var items in response.Items)
                    {
                        item86List.Add(items);
                    }
                }
                // ToHashSet returns a new set built from item86List.
                return item86List.ToHashSet();
            }
            catch (Exception exception)
            {
                throw new SdkException(exception: null, securityLevelLogging: JsonConvert.SerializeObject(new { exception, data = response }));
            }
        }

        public Task<LocationInformation> GetLocationInformation(PosIntegrationConfig posIntegrationConfig)
        {
            return Task.FromResult(new LocationInformation());
        }

        public async Task<GetMenuReply> GetMenu(PosIntegrationConfig posIntegrationConfig)
        {
            var config = posIntegrationConfig.ToObject<SimphonyIntegrationConfiguration>();
            var blobClient = new AzureBlobClient(posIntegrationConfig.PosContext.LocationId, posIntegrationConfig.PosContext.BlobSasTokenUri);
            // These six are declared before the try so the catch can report which blobs were
            // located, without logging their contents.
            BlobItem menuItemMasters = null;
            BlobItem menuItemDefinitions = null;
            BlobItem menuItemPrices = null;
            BlobItem menuItemClasses = null;
            BlobItem majorGroups = null;
            BlobItem familyGroups = null;

            try
            {
                var blobs = config.IsAgentV2 == true ?
                    await posSdkBlobStorageService.GetAgentBlobItemsAsync(posIntegrationConfig.PosContext.PosConnectorConfigurationId, "menu") :
                    blobClient.EnumerateBlobItems();

                // An empty listing means the agent has not exported anything yet; this exception
                // is wrapped by the catch like any other failure.
                if (blobs.Count == 0)
                {
                    throw new Exception("Menu has not been exported by the Agent yet.");
                }

                // Each file is located by name suffix, taking the first match. If one is absent
                // its variable stays null and the Name access in the matching read below throws.
                // The catch then reports which lookups succeeded.
                menuItemMasters = blobs.FirstOrDefault(b => b.Name.EndsWith("DbMenuItemMaster.xml"));
                menuItemDefinitions = blobs.FirstOrDefault(b => b.Name.EndsWith("DbMenuItemDefinition.xml"));
                menuItemPrices = blobs.FirstOrDefault(b => b.Name.EndsWith("DbMenuItemPrice.xml"));
                menuItemClasses = blobs.FirstOrDefault(b => b.Name.EndsWith("DbMenuItemClass.xml"));
                majorGroups = blobs.FirstOrDefault(b => b.Name.EndsWith("DbMajorGroup.xml"));
                familyGroups = blobs.FirstOrDefault(b => b.Name.EndsWith("DbFamilyGroup.xml"));
                // The six files are read one after another. All six roots must load before the
                // mapper is constructed, so a single missing or malformed file fails the whole
                // menu.
                var dbMenuItems = config.IsAgentV2 == true ?
                    await posSdkBlobStorageService.DeserializeAgentXmlAsync<DbMenuItemMasterRoot>(posIntegrationConfig.PosContext.PosConnectorConfigurationId, "menu", menuItemMasters.Name) :
                    await blobClient.DeserializeXmlBlobItem<DbMenuItemMasterRoot>(menuItemMasters.Name);

                var modItems = config.IsAgentV2 == true ?
                    await posSdkBlobStorageService.DeserializeAgentXmlAsync<DbMenuItemDefinitionRoot>(posIntegrationConfig.PosContext.PosConnectorConfigurationId, "menu", menuItemDefinitions.Name) :
                    await blobClient.DeserializeXmlBlobItem<DbMenuItemDefinitionRoot>(menuItemDefinitions.Name);

                var menuItemPricesRoot = config.IsAgentV2 == true ?
                    await posSdkBlobStorageService.DeserializeAgentXmlAsync<DbMenuItemPriceRoot>(posIntegrationConfig.PosContext.PosConnectorConfigurationId, "menu", menuItemPrices.Name) :
                    await blobClient.DeserializeXmlBlobItem<DbMenuItemPriceRoot>(menuItemPrices.Name);

                var menuItemClassesRoot = config.IsAgentV2 == true ?
                    await posSdkBlobStorageService.DeserializeAgentXmlAsync<DbMenuItemClassRoot>(posIntegrationConfig.PosContext.PosConnectorConfigurationId, "menu", menuItemClasses.Name) :
                    await blobClient.DeserializeXmlBlobItem<DbMenuItemClassRoot>(menuItemClasses.Name);

                var majorGroupsRoot = config.IsAgentV2 == true ?
                    await posSdkBlobStorageService.DeserializeAgentXmlAsync<DbMajorGroupRoot>(posIntegrationConfig.PosContext.PosConnectorConfigurationId, "menu", majorGroups.Name) :
                    await blobClient.DeserializeXmlBlobItem<DbMajorGroupRoot>(majorGroups.Name);

                var familyGroupRoot = config.IsAgentV2 == true ?
                    await posSdkBlobStorageService.DeserializeAgentXmlAsync<DbFamilyGroupRoot>(posIntegrationConfig.PosContext.PosConnectorConfigurationId, "menu", familyGroups.Name) :
                    await blobClient.DeserializeXmlBlobItem<DbFamilyGroupRoot>(familyGroups.Name);

                var mapper = new OracleMapper(
                    config,
                    dbMenuItems,
                    modItems,
                    menuItemPricesRoot,
                    menuItemClassesRoot,
                    majorGroupsRoot,
                    familyGroupRoot
                );

                return new GetMenuReply
                {
                    Menu = mapper.MapToModel()
                };
            }
            catch (Exception exception)
            {
                // Only presence flags are logged here, not the deserialized menu data.
                throw new SdkException(
                    exception: null,
                    securityLevelLogging: JsonConvert.SerializeObject(new
                    {
                        exception,
                        data = new
                        {
                            hasMenuItemMasters = menuItemMasters != null,
                            hasMenuItemDefinitions = menuItemDefinitions != null,
                            hasMenuItemPrices = menuItemPrices != null,
                            hasMenuItemClasses = menuItemClasses != null,
                            hasMajorGroups = majorGroups != null,
                            hasFamilyGroups = familyGroups != null,
                        }
                    })
                );
            }
        }

        public Task<GetMenuReply> GetMenuForConcession(PosIntegrationConfig posIntegrationConfig, string concessionId)
        {
            // Menus per concession are not available from this source.
            throw new NotSupportedException();
        }

        public async Task<RawFile> GetMenuRaw(PosIntegrationConfig posIntegrationConfig)
        {
            var config = posIntegrationConfig.ToObject<SimphonyIntegrationConfiguration>();
            var blobClient = new AzureBlobClient(posIntegrationConfig.PosContext.LocationId, posIntegrationConfig.PosContext.BlobSasTokenUri);

            try
            {
                // Deleted blobs and blobs with zero or unknown length (a null ContentLength counts
                // as 0) are excluded, so only non-empty files end up in the archive.
                var blobs = config.IsAgentV2 == true ?
                    (await posSdkBlobStorageService.GetAgentBlobItemsAsync(posIntegrationConfig.PosContext.PosConnectorConfigurationId, "menu"))
                        .Where(f => !f.Deleted && f.Properties.ContentLength.GetValueOrDefault() > 0)
                        .ToList() :
                    blobClient.EnumerateBlobItems().Where(f => !f.Deleted && f.Properties.ContentLength.GetValueOrDefault() > 0).ToList();

                // Raised when nothing survives the filter; the catch rewraps it, so the message
                // reaches callers only through the logging payload.
                if (blobs.Count == 0)
                {
                    throw new Exception("Raw menu data has not been exported yet for location " + posIntegrationConfig.PosContext.LocationId + ".");
                }

                using (var zipStream = new MemoryStream())
                {
                    // The archive is disposed at the end of this using block, which writes the
                    // zip's central directory into zipStream. Reading the bytes any earlier would
                    // give an incomplete zip.
                    using (var zipArchive = new ZipArchive(zipStream, ZipArchiveMode.Create))
                    {
                        foreach (var blobItem in blobs)
                        {
                            var bytes = config.IsAgentV2 == true ?
                                await posSdkBlobStorageService.DownloadAgentBlobAsync(blobItem) :
                                await blobClient.DownloadAsync(blobItem);
                            // Folder prefixes are stripped, so two blobs with the same file name
                            // in different folders would both be added under that same entry name.
                            var fileName = Path.GetFileName(blobItem.Name);
                            var entry = zipArchive.CreateEntry(fileName, CompressionLevel.Optimal);
                            using (var entryStream = entry.Open())
                            {
                                await entryStream.WriteAsync(bytes);
                                entryStream.Close();
                            }
                        }
                    }

                    // Disposing the archive also closed zipStream because leaveOpen was not set.
                    // MemoryStream.ToArray still returns the buffer after the stream is closed.
                    return new RawFile
                    {
                        FileName = "data-" + DateTime.UtcNow.ToString("yyyy-MM-dd-mm-ss-f") + ".zip",
                        Data = Google.Protobuf.ByteString.CopyFrom(zipStream?.ToArray() ?? new byte[0])
                    };
                }
            }
            catch (Exception exception)
            {
                // The logged data is always null here because the archive bytes are not kept for
                // diagnostics.
                throw new SdkException(exception: null, securityLevelLogging: JsonConvert.SerializeObject(new { exception, data = (RawFile)null }));
            }
        }

        public async Task<List<PosOrderType>> GetOrderTypes(PosIntegrationConfig posIntegrationConfig)
        {
            var config = posIntegrationConfig.ToObject<SimphonyIntegrationConfiguration>();
            var blobClient = new AzureBlobClient(posIntegrationConfig.PosContext.LocationId, posIntegrationConfig.PosContext.BlobSasTokenUri);
            DbOrderTypeRoot response = null;

            try
            {
                response = config.IsAgentV2 == true ?
                    await posSdkBlobStorageService.DeserializeAgentXmlAsync<DbOrderTypeRoot>(posIntegrationConfig.PosContext.PosConnectorConfigurationId, "menu", "DbOrderType.xml") :
                    await blobClient.DeserializeXmlBlobItem<DbOrderTypeRoot>("DbOrderType.xml");

                var orderTypes = new List<PosOrderType>();
                // A null response or null DbOrderType collection throws here and is reported
                // through the catch block.
                foreach (var item in response.DbOrderType)
                {
                    // Order types without a name are skipped. Every kept type uses OrdTypeIndex as
                    // its Id and is marked as supporting tips.
                    if (!string.IsNullOrEmpty(item.Name?.StringText))
                    {
                        orderTypes.Add(new PosOrderType
                        {
                            DisplayName = item.Name.StringText,
                            Id = item.OrdTypeIndex,
                            SupportsTips = true
                        });
                    }
                }
                return orderTypes;
            }
            catch (Exception exception)
            {
                throw new SdkException(exception: null, securityLevelLogging: JsonConvert.SerializeObject(new { exception, data = response }));
            }
        }

        public async Task<TenderOptions> GetTenders(PosIntegrationConfig posIntegrationConfig)
        {
            var config = posIntegrationConfig.ToObject<SimphonyIntegrationConfiguration>();
            var blobClient = new AzureBlobClient(posIntegrationConfig.PosContext.LocationId, posIntegrationConfig.PosContext.BlobSasTokenUri);
            DbTenderMediaRoot paymentTenders = null;
            DbServiceChargeRoot gratuityTenders = null;
            DbDiscountRoot discountTenders = null;

            try
            {
                // The three files are read in order, and an earlier failure leaves the later roots
                // null in the log payload.
                paymentTenders = config.IsAgentV2 == true ?
                    await posSdkBlobStorageService.DeserializeAgentXmlAsync<DbTenderMediaRoot>(posIntegrationConfig.PosContext.PosConnectorConfigurationId, "menu", "DbTenderMedia.xml") :
                    await blobClient.DeserializeXmlBlobItem<DbTenderMediaRoot>("DbTenderMedia.xml");

                gratuityTenders = config.IsAgentV2 == true ?
                    await posSdkBlobStorageService.DeserializeAgentXmlAsync<DbServiceChargeRoot>(posIntegrationConfig.PosContext.PosConnectorConfigurationId, "menu", "DbServiceCharge.xml") :
                    await blobClient.DeserializeXmlBlobItem<DbServiceChargeRoot>("DbServiceCharge.xml");

                discountTenders = config.IsAgentV2 == true ?
                    await posSdkBlobStorageService.DeserializeAgentXmlAsync<DbDiscountRoot>(posIntegrationConfig.PosContext.PosConnectorConfigurationId, "menu", "DbDiscount.xml") :
                    await blobClient.DeserializeXmlBlobItem<DbDiscountRoot>("DbDiscount.xml");

                // Each source file gets its own parser; all three roots must load before any
                // parsing happens.
                var paymentParser = new TenderParser(paymentTenders);
                var gratuityParser = new ServiceChargeParser(gratuityTenders);
                var discountParser = new DiscountParser(discountTenders);
                // The collection-initializer syntax adds each Parse result into the reply's
                // existing repeated fields rather than assigning new collections.
                return new TenderOptions
                {
                    PaymentTenders = { paymentParser.Parse() },
                    GratuityTenders = { gratuityParser.Parse() },
                    DiscountTenders = { discountParser.Parse() }
                };
            }
            catch (Exception exception)
            {
                // All three roots are logged, and those not yet loaded when the failure happened
                // appear as null.
                throw new SdkException(exception: null, securityLevelLogging: JsonConvert.SerializeObject(new { exception, data = new { paymentTenders, gratuityTenders, discountTenders } }));
            }
        }

        public Task<List<PosOrderChannel>> GetChannels(PosIntegrationConfig posIntegrationConfig)
        {
            // Returns null, not an empty list, so callers must handle a null channel list.
            return Task.FromResult((List<PosOrderChannel>)null);
        }

        public Task<UpsellConfiguration> GetUpsells(PosIntegrationConfig posIntegrationConfig)
        {
            // An empty configuration, meaning no upsells are offered.
            return Task.FromResult(new UpsellConfiguration());
        }

        public Task<LightMenuCatalog> GetLightMenuCatalog(PosIntegrationConfig posIntegrationConfig)
        {
            // A light catalog is not produced from the exported files.
            throw new NotSupportedException();
        }

        public Task<RawFile> GetFilteredMenuRaw(PosIntegrationConfig posIntegrationConfig)
        {
            // Only the unfiltered raw export from GetMenuRaw is available.
            throw new NotSupportedException();
        }

        /// <summary>
        /// This point-of-sale has no logic for the config interactor calls, so all are unsupported.
        /// </summary>
        public Task<CheckConfigurationReply> CheckIntegrationConfiguration(PosIntegrationConfig posIntegrationConfig)
        {
            throw new NotSupportedException();
        }

        public Task<IntegrationManifest> GetIntegrationManifest()
        {
            throw new NotSupportedException();
        }

        public Task<GetHealthStatusResponse> GetHealthStatus(PosIntegrationConfig posIntegrationConfig)
        {
            throw new NotSupportedException();
        }

        public Task<SubscribeToWebhooksReply> SubscribeToWebhooks(PosIntegrationConfig posIntegrationConfig)
        {
            throw new NotSupportedException();
        }

        public Task<UnsubscribeToWebhooksReply> UnsubscribeToWebhooks(PosIntegrationConfig posIntegrationConfig)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// The date range and maxCount are never read, because the call throws first.
        /// </summary>
        public Task<GetLogFilesReply> GetLogFileList(PosIntegrationConfig posIntegrationConfig, DateTime startDate, DateTime endDate, int maxCount)
        {
            throw new NotSupportedException();
        }

        public Task<GetLogFileReply> GetLogFile(PosIntegrationConfig posIntegrationConfig, string id)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Service-wide health takes no config and, like the per-location health check, is not
        /// reported.
        /// </summary>
        public Task<GetServiceHealthResponse> GetServiceHealthStatus()
        {
            throw new NotSupportedException();
        }
    }
}
