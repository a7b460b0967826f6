/*
 * Serves menu, order-type, tender and 86-list data for a location by reading JSON files exported
 * to Azure blob storage. Each call builds its own AzureBlobClient from the location id and SAS
 * token URI in PosContext, so calls share no state. GetMenu loads several exported tables and
 * hands them to Micros3700MenuMapper. GetTenders runs the tender-media and service-charge parsers,
 * and GetMenuRaw zips the exported files. Many of the remaining interface members return empty
 * results or throw NotSupportedException.
 */
using Azure.Storage.Blobs.Models;
using Pos.Oracle.Micros3700.Shared;
using Pos.Oracle.Micros3700.ProxyIntegration;
using static Pos.Oracle.Micros3700.Shared.ServiceChargeParser;
using Pos.Sdk;
using Pos.Sdk.PosIntegration;
using Pos.Sdk.Protos;
using System.IO.Compression;

namespace Pos.Oracle.Micros3700.PosIntegration;

public class Micros3700MenuIntegration : IMenuPosIntegration, IPosIntegrationConfigInteractor
{
    /// <summary>
    /// Reads the fixed blob item86List.json as a string sequence; ToHashSet drops duplicate entries
    /// so callers can test membership directly.
    /// </summary>
    public async Task<HashSet<string>> GetItem86List(PosIntegrationConfig posSettings)
    {
        var blobClient = new AzureBlobClient(posSettings.PosContext.LocationId, posSettings.PosContext.BlobSasTokenUri);
        var item86List = await blobClient.DeserializeJsonBlobItem<IEnumerable<string>>("item86List.json");
        
        return item86List.ToHashSet();
    }

    public async Task<List<PosOrderType>> GetOrderTypes(PosIntegrationConfig posSettings)
    {
        posSettings.ToObject<Micros3700IntegrationConfiguration>();
        
        var blobClient = new AzureBlobClient(posSettings.PosContext.LocationId, posSettings.PosContext.BlobSasTokenUri);
        var orderTypes = await blobClient.DeserializeJsonBlobItem<List<OrderTypeDef>>("micros.order_type_def.json");

        // Each exported order type becomes one PosOrderType whose Id is its OrderTypeSeq as text;
        // for example, sequence 3 gives Id "3". Tips are reported as supported for every type.
        return orderTypes.Select(a => new PosOrderType
        {
            DisplayName = a.Name,
            Id = a.OrderTypeSeq.ToString(),
            SupportsTips = true
        }).ToList();
    }

    public async Task<GetMenuReply> GetMenu(PosIntegrationConfig posSettings)
    {
        posSettings.ToObject<Micros3700IntegrationConfiguration>();
        var blobClient = new AzureBlobClient(posSettings.PosContext.LocationId, posSettings.PosContext.BlobSasTokenUri);

        // Lists the location's blobs once, and the suffix lookups below search this list, so a
        // blob name with a path prefix still matches by its ending.
        var files = blobClient.EnumerateBlobItems();
        // An empty container means nothing has been exported, so the menu cannot be built and the
        // call fails at once.
        if ( files.Count == 0 )
        {
            throw new Exception("Menu has not been exported by the Agent yet.");
        }

        // FirstOrDefault yields null when no name ends with the suffix, so each file read below
        // must exist or reading Name throws before mapping starts. EndsWith here compares
        // case-sensitively, so the suffix must match the exported name's casing.
        var mi_def_file = files.FirstOrDefault(b => b.Name.EndsWith("micros.mi_def.json"));
        var mi_type_class_def_file = files.FirstOrDefault(b => b.Name.EndsWith("micros.mi_type_class_def.json"));
        var cond_grp_sel_ext_def_file = files.FirstOrDefault(b => b.Name.EndsWith("micros.cond_grp_sel_ext_Def.json"));
        var maj_grp_def_file = files.FirstOrDefault(b => b.Name.EndsWith("micros.maj_grp_def.json"));
        var fam_grp_def_file = files.FirstOrDefault(b => b.Name.EndsWith("micros.fam_grp_def.json"));
        var cond_grp_def_file = files.FirstOrDefault(b => b.Name.EndsWith("micros.cond_grp_def.json"));
        var cond_grp_mem_def_file = files.FirstOrDefault(b => b.Name.EndsWith("micros.cond_grp_mem_def.json"));
        var mi_price_def_file = files.FirstOrDefault(b => b.Name.EndsWith("micros.mi_price_def.json"));

        // The tables are downloaded in sequence, each awaited before the next starts, and all six
        // lists must be loaded before the mapper is constructed.
        var miDefRoot = await blobClient.DeserializeJsonBlobItem<List<MiDef>>(mi_def_file.Name);
        var condGrpSelExtDefRoot = await blobClient.DeserializeJsonBlobItem<List<CondGrpSelExtDef>>(cond_grp_sel_ext_def_file.Name);
        var condGrpDefRoot = await blobClient.DeserializeJsonBlobItem<List<CondGrpDef>>(cond_grp_def_file.Name);
        var condGrpMemDefRoot = await blobClient.DeserializeJsonBlobItem<List<CondGrpMemDef>>(cond_grp_mem_def_file.Name);
        var miPriceDef = await blobClient.DeserializeJsonBlobItem<List<MiPriceDef>>(mi_price_def_file.Name);

        var famGrpDef = await blobClient.DeserializeJsonBlobItem<List<FamGrpDef>>(fam_grp_def_file.Name);

        var mapper = new Micros3700MenuMapper(miDefRoot, condGrpSelExtDefRoot, condGrpDefRoot, condGrpMemDefRoot,
            miPriceDef, famGrpDef);
        var reply = new GetMenuReply
        {
            Menu = mapper.MapToModel()
        };

        return reply;
    }

    public async Task<TenderOptions> GetTenders(PosIntegrationConfig posSettings)
    {
        posSettings.ToObject<Micros3700IntegrationConfiguration>();
        var blobClient = new AzureBlobClient(posSettings.PosContext.LocationId, posSettings.PosContext.BlobSasTokenUri);

        // Tender media and service-charge definitions come from two fixed blob names, and both
        // must deserialize before either parser runs.
        var tenderMediaRoot = await blobClient.DeserializeJsonBlobItem<List<TmedDef>>("micros.tmed_def.json");
        var dsvcRoot = await blobClient.DeserializeJsonBlobItem<List<DsvcDef>>("micros.dsvc_def.json");
        
        var res = new TenderOptions();
        var paymentTenders = TenderMediaParser.Parse(tenderMediaRoot);
        var gratuityTenders = ServiceChargeParser.Parse(dsvcRoot);
        // Add on the repeated reply fields appends every tender each parser returned.
        res.PaymentTenders.Add(paymentTenders);
        res.GratuityTenders.Add(gratuityTenders);

        return res;
    }

    public Task<CheckConfigurationReply> CheckIntegrationConfiguration(PosIntegrationConfig posSettings)
    {
        var config = posSettings.ToObject<Micros3700IntegrationConfiguration>();
        // Every check runs whatever earlier checks found, so the caller gets all missing settings
        // at once. Only null counts as missing, so an empty string passes here.
        var validationErrors = new List<string>();
        if ( config.EldatecAgentAPIHost == null )
        {
            validationErrors.Add("Eldatec Agent API Host is required");
        }
        
        if ( config.Micros3700Host == null )
        {
            validationErrors.Add("Micros 3700 API Host is required");
        }

        if ( config.Micros3700Username == null )
        {
            validationErrors.Add("Micros 3700 Username is required");
        }

        if ( config.Micros3700Password == null )
        {
            validationErrors.Add("Micros 3700 Password is required");
        }
        
        if (posSettings.PosContext.BlobSasTokenUri == null)
        {
            validationErrors.Add("System Error - BlobSasTokenUri shouldn't be null");
        }
        
        // IsValid is true exactly when no message was collected.
        var result = new CheckConfigurationReply
        {
            IsValid = !validationErrors.Any()
        };
        result.ValidationErrors.Add(validationErrors);
        
        // No I/O happens, so the reply is wrapped in an already completed task.
        return Task.FromResult(result);
    }

    /// <summary>
    /// This member and the ones after it up to GetConcessions do no lookup and return completed
    /// tasks holding empty objects, empty lists or null.
    /// </summary>
    public Task<LocationInformation> GetLocationInformation(PosIntegrationConfig posIntegrationConfig)
    {
        return Task.FromResult(new LocationInformation());
    }

    public Task<object?> GetIntegrationSpecificConfigInfo(PosIntegrationConfig posIntegrationConfig)
    {
        return Task.FromResult<object?>(null);
    }

    public Task<List<MenuDiscount>> GetDiscounts(PosIntegrationConfig posIntegrationConfig)
    {
        return Task.FromResult(new List<MenuDiscount>());
    }

    public Task<List<PosOrderChannel>?> GetChannels(PosIntegrationConfig posIntegrationConfig)
    {
        return Task.FromResult<List<PosOrderChannel>?>(null);
    }

    public Task<UpsellConfiguration> GetUpsells(PosIntegrationConfig posIntegrationConfig)
    {
        return Task.FromResult(new UpsellConfiguration());
    }

    public Task<PosConcessionDetails?> GetConcessionDetails(PosIntegrationConfig posIntegrationConfig, string concessionId)
    {
        return Task.FromResult<PosConcessionDetails?>(new PosConcessionDetails());
    }

    public Task<List<PosConcession>> GetConcessions(PosIntegrationConfig posIntegrationConfig)
    {
        return Task.FromResult(new List<PosConcession>());
    }

    public Task<GetMenuReply> GetMenuForConcession(PosIntegrationConfig posIntegrationConfig, string concessionId)
    {
        // Concession menus are not served, and callers get NotSupportedException.
        throw new NotSupportedException();
    }

    /// <summary>
    /// Zips every non-empty exported file of the location, one entry per file name.
    /// </summary>
    public async Task<RawFile> GetMenuRaw(PosIntegrationConfig posIntegrationConfig)
    {
        var blobClient = new AzureBlobClient(posIntegrationConfig.PosContext.LocationId, posIntegrationConfig.PosContext.BlobSasTokenUri);
        // Deleted blobs and blobs of zero length are skipped, and a missing ContentLength counts
        // as 0, so those blobs are skipped too.
        var blobs = blobClient.EnumerateBlobItems().Where(f => !f.Deleted && f.Properties.ContentLength.GetValueOrDefault() > 0).ToList();
        // If filtering leaves nothing, no zip is built, and the location id is put into the
        // message.
        if ( blobs.Count == 0 )
        {
            throw new Exception("Raw menu data has not been exported yet for location " + posIntegrationConfig.PosContext.LocationId + ".");
        }

        // The archive writes into this memory stream. The ZipArchive block must end first so the
        // archive's closing records are written before ToArray reads the bytes below.
        using var zipStream = new MemoryStream();
        using (var zipArchive = new ZipArchive(zipStream, ZipArchiveMode.Create))
        {
            foreach (var blobItem in blobs)
            {
                var bytes = await blobClient.DownloadAsync(blobItem);
                // Path.GetFileName keeps only the part after the last slash, so a blob named
                // exports/micros.mi_def.json becomes the entry micros.mi_def.json.
                var entry = zipArchive.CreateEntry(Path.GetFileName(blobItem.Name), CompressionLevel.Optimal);
                // The entry stream is disposed at the end of each iteration; in Create mode the
                // archive refuses a new entry while an earlier one is still open.
                using var entryStream = entry.Open();
                await entryStream.WriteAsync(bytes);
            }
        }

        // The file name is built from the current UTC time, and the bytes are copied out of the
        // finished memory stream into the protobuf ByteString.
        return new RawFile
        {
            FileName = "data-" + DateTime.UtcNow.ToString("yyyy-MM-dd-mm-ss-f") + ".zip",
            Data = Google.Protobuf.ByteString.CopyFrom(zipStream.ToArray())
        };
    }

    public Task<LightMenuCatalog> GetLightMenuCatalog(PosIntegrationConfig posIntegrationConfig)
    {
        // Light catalogs and filtered raw exports are not produced, so both calls throw at once.
        throw new NotSupportedException();
    }

    public Task<RawFile> GetFilteredMenuRaw(PosIntegrationConfig posIntegrationConfig)
    {
        throw new NotSupportedException();
    }

    /// <summary>
    /// This point-of-sale has no logic for the other config interactor calls, so they are unsupported.
    /// </summary>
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

    public Task<GetLogFilesReply> GetLogFileList(PosIntegrationConfig posIntegrationConfig, DateTime startDate, DateTime endDate, int maxCount)
    {
        throw new NotSupportedException();
    }

    public Task<GetLogFileReply> GetLogFile(PosIntegrationConfig posIntegrationConfig, string id)
    {
        throw new NotSupportedException();
    }

    public Task<GetServiceHealthResponse> GetServiceHealthStatus()
    {
        throw new NotSupportedException();
    }
}
