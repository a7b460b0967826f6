/*
 * Exports menu data from the POS and uploads it through the agent client. ExportMenu posts one XML
 * request per menu file type to RequestToPos and stores each reply as menu/<type>.xml. It then
 * runs ProcessAllAsync, which sends eight SQL queries to RequestToDb and stores each result as
 * menu/<name>.json. ExportItem86List requests only the 86 data, stores its XML, then builds and
 * stores the set of sold-out product and modifier codes. Every request and its outcome are logged
 * through the event worker, and a failure is logged per request without stopping the remaining
 * ones.
 */
using Eldatec.Pos.Agent.Client;
using Eldatec.Pos.Data;
using ProxyConfiguration = PosProxy.Config.Protos.ProxyConfiguration;
using Microsoft.Extensions.Configuration;
using Newtonsoft.Json;
using Pos.Interface.GEM;
using Pos.Sdk;
using Pos.Sdk.ProxyIntegration;
using Pos.PixelPoint.Core.Clients;
using Pos.PixelPoint.Core.Constants;
using Pos.PixelPoint.Core.Models;
using PosProxy.Config.Protos;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Xml.Serialization;

namespace Pos.PixelPoint.Core.ProxyIntegration
{
    public class PixelPointProxyMenuIntegration : IMenuProxyIntegration
    {
        private readonly IPosEventWorker _posEventWorker;
        private readonly IHttpClientFactory _httpClientFactory;
        private readonly IConfiguration _appConfiguration;
        /// <summary>
        /// Set once in the constructor and put at the front of every event title logged by this
        /// class.
        /// </summary>
        private readonly string Prefix;

        public PixelPointProxyMenuIntegration(
            IPosEventWorker posEventWorker,
            IHttpClientFactory httpClientFactory,
            IConfiguration appConfiguration)
        {
            _posEventWorker = posEventWorker;
            _httpClientFactory = httpClientFactory;
            _appConfiguration = appConfiguration;
            Prefix = "PixelPoint";
        }

        // Maps the file-type constants used by this integration to friendlier labels for event logging.
        private static readonly Dictionary<string, string> MenuExportNames = new()
        {
            { PixelPointMenuConstants.CategoryFile,      "Categories" },
            { PixelPointMenuConstants.ItemFile,          "Items" },
            { PixelPointMenuConstants.ModifierGroupFile, "Modifier Groups" },
            { PixelPointMenuConstants.ComboFile,         "Combos" },
            { PixelPointMenuConstants.SaleTypeFile,      "Sale Types" },
            { PixelPointMenuConstants.PaymentMethodFile, "Payment Methods" },
            { PixelPointMenuConstants.CoupenFile,        "Coupons" },
            { PixelPointMenuConstants.Item86File,        "Item Counts (86)" }
        };

        /// <summary>
        /// Labels for the blob names passed by ProcessAllAsync. A key must match that name exactly
        /// for its label to be used.
        /// </summary>
        private static readonly Dictionary<string, string> DbExportNames = new()
        {
            { "Products",      "Products" },
            { "ProdCombos",    "Product Combos" },
            { "ForcedChoices", "Forced Choices" },
            { "Promos",        "Promos" },
            { "PromoCats",     "Promo Categories" },
            { "Questions",     "Questions" },
            { "StationInfos",  "Station Info" },
            { "HowtoMakeInfo", "How To Make Info" }
        };

        /// <summary>
        /// Both lookups fall back to the key itself, so an unlisted file type or blob name is still
        /// logged, just without a friendly label.
        /// </summary>
        private static string FriendlyName(string fileConstant) =>
            MenuExportNames.TryGetValue(fileConstant, out var label) ? label : fileConstant;

        private static string FriendlyDbName(string blobName) =>
            DbExportNames.TryGetValue(blobName, out var label) ? label : blobName;

        // Summary form of a POS API response: only the HTTP status, message and payload length are logged.
        private static object ResponseSummary(PixelPointApiResponse response) => new
        {
            response.StatusCode,
            response.Message,
            DataLength = response.Data?.ToString()?.Length ?? 0
        };

        // Collect the 86 codes for Products and ProductModifiers reported by the POS
        public async Task<IEnumerable<string>> ExportItem86List(ProxyConfiguration configuration, ProxyIdentity proxyIdentity)
        {
            var posConfiguration = configuration.PosConfig.ToObject<PixelPointIntegrationConfiguration>();
            var blob = new AzureBlobClient(proxyIdentity.PosConnectorConfigurationId, configuration.BlobConfig.SasUri);
            var uri = new Uri($"http://{posConfiguration.Ip}:{posConfiguration.Port}/api/RequestToPos");
            // The request type is the 86 file constant, the same one ExportMenu sends, so both
            // paths receive the same kind of XML reply.
            var xmlRequest = $"\"<Request><RequestType>{PixelPointMenuConstants.Item86File}</RequestType></Request>\"";

            try
            {
                // The request is logged before the call, and the success event holds only the
                // summary, so the full payload goes to storage but not to the event log.
                await _posEventWorker.Send("", "", new PosEvents.ApiRequest("Menu 86", uri.ToString(), xmlRequest, "", $"{Prefix} - Menu 86 Request"));
                var response = await new PixelPointBaseClient(_httpClientFactory)._sendRequest<PixelPointApiResponse>(uri, HttpMethod.Post, xmlRequest, true);
                await _posEventWorker.Send("", "", new PosEvents.ApiResponse("Menu 86", uri.ToString(), ResponseSummary(response), "", $"{Prefix} - Menu 86 Response Success"));
                // The raw XML is saved before parsing, so the reply is kept even if
                // deserialization below throws. In that case the catch returns an empty sequence
                // and no item86List JSON is written.
                await SaveXmlToBlob(configuration, proxyIdentity, PixelPointMenuConstants.Item86File, response.Data);

                // Retrieve 86 info and extract IDs where CountDown <= 0
                var productCountResponse = DeserializeXml<ProdCountResponse>(response.Data.ToString());
                // Example: a product with Id 12 and CountDown 0 yields "12" here and "mod-12"
                // below, so the item is flagged both as a product and as a modifier. A CountDown
                // of 3 yields neither, and a negative CountDown counts as sold out.
                var productIds = productCountResponse?.Products?.Product.Where(product => product.CountDown <= 0)
                                .Select(product => product.Id.ToString());

                var productModifierIds = productCountResponse?.Products?.Product.Where(product => product.CountDown <= 0)
                                .Select(product => $"mod-{product.Id.ToString()}");

                // Both sets get an empty default, so a response with no Products uploads and
                // returns an empty set.
                productIds ??= Enumerable.Empty<string>();
                productModifierIds ??= Enumerable.Empty<string>();
                // Union removes duplicates, so a product listed twice in the reply contributes
                // each of its codes only once.
                HashSet<string> prodCount = productIds?.Union(productModifierIds).ToHashSet();

                // Stored as menu/item86List.json holding a JSON array of the codes. This upload
                // happens even when the set is empty.
                await SaveJsonToBlob(configuration, proxyIdentity, "item86List", JsonConvert.SerializeObject(prodCount));

                return prodCount;
            }
            catch (Exception ex)
            {
                // On failure the event carries the request XML and the exception message. Callers
                // get an empty sequence rather than an exception, which looks the same as a POS
                // with nothing sold out.
                await _posEventWorker.Send("", "", new PosEvents.ApiResponse("Menu 86", uri.ToString(), new { XmlRequest = xmlRequest, Error = ex.Message }, "", $"{Prefix} - Menu 86 Response Fail"));
                Console.WriteLine($"Error processing {PixelPointMenuConstants.Item86File}: {ex.Message}");
                return Enumerable.Empty<string>();
            }
        }

        /// <summary>
        /// Reads XML into T with XmlSerializer. Malformed XML or a root element that does not match
        /// T throws InvalidOperationException, which the caller's catch handles.
        /// </summary>
        private static T DeserializeXml<T>(string xml)
        {
            var serializer = new XmlSerializer(typeof(T));
            using var reader = new StringReader(xml);
            return (T)serializer.Deserialize(reader);
        }

        public async Task ExportMenu(ProxyConfiguration configuration, ProxyIdentity proxyIdentity)
        {
            var posConfiguration = configuration.PosConfig.ToObject<PixelPointIntegrationConfiguration>();
            var uri = new Uri($"http://{posConfiguration.Ip}:{posConfiguration.Port}/api/RequestToPos");
            // This order sets the request and upload order. Item86File is included, so its XML is
            // refreshed here as well, but the item86List JSON is only produced by
            // ExportItem86List.
            var files = new[] {
                PixelPointMenuConstants.CategoryFile,
                PixelPointMenuConstants.ItemFile,
                PixelPointMenuConstants.ModifierGroupFile,
                PixelPointMenuConstants.ComboFile,
                PixelPointMenuConstants.SaleTypeFile,
                PixelPointMenuConstants.PaymentMethodFile,
                PixelPointMenuConstants.CoupenFile,
                PixelPointMenuConstants.Item86File,
            };

            // Each file type is requested inside its own try, so a failed type is logged and
            // skipped while the rest still run.
            foreach (var fileConstant in files)
            {
                var xmlRequest = $"\"<Request><RequestType>{fileConstant}</RequestType></Request>\"";
                var label = FriendlyName(fileConstant);
                try
                {
                    // Send the export request to the POS
                    await _posEventWorker.Send("", "", new PosEvents.ApiRequest($"Menu Export - {label}", uri.ToString(), xmlRequest, "", $"{Prefix} - Menu Export - {label} Request"));
                    var client = new PixelPointBaseClient(_httpClientFactory);
                    var response = await client._sendRequest<PixelPointApiResponse>(uri, HttpMethod.Post, xmlRequest, true);
                    await _posEventWorker.Send("", "", new PosEvents.ApiResponse($"Menu Export - {label}", uri.ToString(), ResponseSummary(response), "", $"{Prefix} - Menu Export - {label} Response Success"));
                    // Stored under menu/ with the file constant as its name and .xml appended.
                    await SaveXmlToBlob(configuration, proxyIdentity, fileConstant, response.Data);
                }
                catch (Exception ex)
                {
                    await _posEventWorker.Send("", "", new PosEvents.ApiResponse($"Menu Export - {label}", uri.ToString(), new { XmlRequest = xmlRequest, Error = ex.Message }, "", $"{Prefix} - Menu Export - {label} Response Fail"));
                    Console.WriteLine($"Error processing {fileConstant}: {ex.Message}");
                }
            }

            // The DB queries run after the whole file loop whether or not any file request failed.
            // They go to RequestToDb on the same host and port.
            var uriDB = new Uri($"http://{posConfiguration.Ip}:{posConfiguration.Port}/api/RequestToDb");
            await ProcessAllAsync(uriDB, configuration, proxyIdentity);
        }

        /// <summary>
        /// Runs the eight queries one after another. Each call catches its own errors, so a failed
        /// query does not stop the later ones. Only the HowtoMake query has no IsActive filter.
        /// </summary>
        public async Task ProcessAllAsync(Uri uriDB, ProxyConfiguration configuration, ProxyIdentity proxyIdentity)
        {
            // Process Products
            await ProcessDataAsync<PixelPointProduct>(configuration, proxyIdentity, uriDB, "Products",
                "SELECT PRODNUM, DESCRIPT, PRINTDES, PRINTDES2 FROM dba.Product WHERE IsActive = 1");

            // Process Product Combos
            await ProcessDataAsync<PixelPointCombo>(configuration, proxyIdentity, uriDB, "ProdCombos",
                "SELECT ProductComboId, ProdLinkNum, ProdNum, OptionIndex, PriceMode, FixedPrice FROM dba.ProductCombo WHERE IsActive = 1");

            // Process Forced Choices
            await ProcessDataAsync<PixelPointForcedChoice>(configuration, proxyIdentity, uriDB, "ForcedChoices",
                "SELECT UNIQUEID, OPTIONINDEX, CHOICE, PRICEMODE, FIXEDPRICE FROM dba.ForcedChoices WHERE IsActive = 1");

            // Process Promotions
            await ProcessDataAsync<PixelPointPromo>(configuration, proxyIdentity, uriDB, "Promos",
                "SELECT PROMONUM, PERCENT, USEALLCATS, AMOUNT, ProdNum, FixedPrice FROM dba.Promo WHERE IsActive = 1");

            // Process Promotion Categories
            await ProcessDataAsync<PixelPointPromoCat>(configuration, proxyIdentity, uriDB, "PromoCats",
                "SELECT PROMONUM, REPORTNO, ProdNum FROM dba.PromoReportCats WHERE IsActive = 1");

            // Process Questions
            await ProcessDataAsync<PixelPointQuestion>(configuration, proxyIdentity, uriDB, "Questions",
                "SELECT OPTIONINDEX, QUESTION, Descript FROM dba.Questions WHERE IsActive = 1");

            // Process Station Information
            await ProcessDataAsync<PixelPointStationInfo>(configuration, proxyIdentity, uriDB, "StationInfos",
                "SELECT StatNum, Descript, FORCEPRICE FROM dba.StationInfo WHERE IsActive = 1");

            // Process How to Make Information
            await ProcessDataAsync<PixelPointHowtoMake>(configuration, proxyIdentity, uriDB, "HowtoMakeInfo",
                "SELECT ProdNum, WebLong, MenuBoardDes, MenuBoardLongDes FROM dba.HowtoMake");
        }

        private async Task ProcessDataAsync<T>(ProxyConfiguration configuration, ProxyIdentity proxyIdentity, Uri uriDB, string blobName, string query)
        {
            var label = FriendlyDbName(blobName);
            // The body pairs the DB connection string read from app configuration with the SQL
            // text and is sent as JSON. The last argument to _sendRequest is false here, where the
            // XML requests pass true.
            var requestBody = new PixelPointDBRequest { ConnectionString = PixelPointDbConnection.FromConfiguration(_appConfiguration), Query = query };

            try
            {
                // Only the query is logged as the request body; the connection string is left out.
                await _posEventWorker.Send("", "", new PosEvents.ApiRequest($"Menu Export - {label}", uriDB.ToString(), new { Query = query }, "", $"{Prefix} - Menu Export - {label} Request"));
                var client = new PixelPointBaseClient(_httpClientFactory);
                var response = await client._sendRequest<PixelPointApiResponse>(uriDB, HttpMethod.Post, JsonConvert.SerializeObject(requestBody), false);
                await _posEventWorker.Send("", "", new PosEvents.ApiResponse($"Menu Export - {label}", uriDB.ToString(), ResponseSummary(response), "", $"{Prefix} - Menu Export - {label} Response Success"));
                // Round-tripping through List<T> keeps only what maps onto T. The stored JSON
                // therefore uses T's property names, and any column in the reply without a
                // matching property is dropped.
                var data = JsonConvert.DeserializeObject<List<T>>(Convert.ToString(response.Data));
                await SaveJsonToBlob(configuration, proxyIdentity, blobName, JsonConvert.SerializeObject(data));
            }
            catch (Exception ex)
            {
                // The fail event reuses the XmlRequest field name with the query inside, so DB
                // failures are logged in the same shape as menu file failures.
                await _posEventWorker.Send("", "", new PosEvents.ApiResponse($"Menu Export - {label}", uriDB.ToString(), new { XmlRequest = new { Query = query }, Error = ex.Message }, "", $"{Prefix} - Menu Export - {label} Response Fail"));
                Console.WriteLine($"Error processing DB {blobName}: {ex.Message}");
            }
        }

        private async Task SaveXmlToBlob(ProxyConfiguration configuration, ProxyIdentity proxyIdentity, string fileName, object menuFileData)
        {
            var path = $"menu/{fileName}.xml";
            // The payload's ToString() is encoded as UTF-8. A null Data throws a
            // NullReferenceException here, which lands in the caller's catch.
            var bytes = Encoding.UTF8.GetBytes(menuFileData.ToString());

            var request = new UploadRequest {
                PosConnectorConfigurationId = proxyIdentity.PosConnectorConfigurationId,
                FilePath = path,
                FileContent = bytes           
            };

            var client = await GetClient(proxyIdentity);
            await client.UploadAsync(request).ConfigureAwait(false);
        }

        private async Task SaveJsonToBlob(ProxyConfiguration configuration, ProxyIdentity proxyIdentity, string fileName, object menuFileData)
        {
            // Same upload as SaveXmlToBlob but with a .json path. Callers pass an already
            // serialized JSON string, so ToString() returns it unchanged.
            var path = $"menu/{fileName}.json";
            var bytes = Encoding.UTF8.GetBytes(menuFileData.ToString());

            var request = new UploadRequest {
                PosConnectorConfigurationId = proxyIdentity.PosConnectorConfigurationId,
                FilePath = path,
                FileContent = bytes
            };

            var client = await GetClient(proxyIdentity);
            await client.UploadAsync(request).ConfigureAwait(false);
        }

        /// <summary>
        /// Builds a new agent client on every call, so each upload gets its own. It uses the
        /// identity's host with /agent/ appended and the identity's access token. The work is
        /// synchronous, and the client is returned as an already completed task.
        /// </summary>
        public Task<IPosServiceAgentClient> GetClient(ProxyIdentity proxyIdentity)
        {
            // Create a new instance of the client with the specified baseUri and accessToken
            var client = new PosServiceAgentClient(new Uri(proxyIdentity.EldatecHost + "/agent/"), proxyIdentity.AccessToken);

            // Wrap the client instance in a completed task and return it
            return Task.FromResult<IPosServiceAgentClient>(client);
        }
    }
}
