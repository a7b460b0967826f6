/*
 * Wraps calls to a connector service over HTTP. Each method builds a request against one of three
 * base URLs, serializes any body with System.Text.Json and sends it through the injected
 * HttpClient. Most replies are read with Newtonsoft using camelCase settings. The constructor
 * normalizes the URLs and adds the x-functions-key header to the client's default headers, so
 * every later request carries it. Error handling varies by method: some throw on a non-success
 * status, some turn failures into null or a failure result, and some swallow every exception.
 */
using Microsoft.Extensions.Configuration;
using Eldatec.Pos.Data;

using Eldatec.Pos.Service.Client.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using Pos.Sdk.Protos;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Pos.Interface;

namespace Pos.Sdk
{
    /// <summary>
    /// HTTP client for the connector service; base and snapshot calls append "/api/..." themselves,
    /// while config calls append to configApiUrl without its trailing slash.
    /// </summary>
    public class PosServiceWebhookApiClient : IPosServiceWebhookApiClient
    {
        private readonly HttpClient client;
        /// <summary>
        /// Camel-case Newtonsoft settings used to read most replies. Request bodies are written by
        /// System.Text.Json with default options, so they keep the property names as declared.
        /// </summary>
        private readonly JsonSerializerSettings serializerOptions;
        private readonly string baseApiUrl;
        private readonly string configApiUrl;
        private readonly string snapshotApiUrl;


        public PosServiceWebhookApiClient(
            string baseApiUrl,
            string configApiUrl,
            string snapshotApiUrl,
            HttpClient httpClient,
            string functionKey = null
        )
        {
            this.client = httpClient;
            // The header goes on the client's default headers, so any other user of the same
            // HttpClient instance also sends it.
            this.client.DefaultRequestHeaders.Add("x-functions-key", functionKey);
            serializerOptions = new JsonSerializerSettings
            {
                ContractResolver = new DefaultContractResolver
                {
                    NamingStrategy = new CamelCaseNamingStrategy()
                }
            };
            this.baseApiUrl = Regex.Replace(baseApiUrl, @"/api/?$", "", RegexOptions.IgnoreCase);
            // Must already include any path prefix the config routes need; a trailing slash (which
            // the EldatecPos clients need on the same setting) is cut, as the routes add their own.
            this.configApiUrl = configApiUrl.TrimEnd('/');
            // Same normalization as the base URL, since the snapshot routes also append
            // "/api/...".
            this.snapshotApiUrl = Regex.Replace(snapshotApiUrl, @"/api/?$", "", RegexOptions.IgnoreCase);
        }

        public async Task<Dictionary<string, PosIntegrationConfig>> SearchConnectorConfigs(PosConnectorConfigSearchBody searchBody)
        {
            var requestMessage = new HttpRequestMessage(HttpMethod.Post, $"{this.baseApiUrl}/api/pos-connector-configuration/search");

            var content = new StringContent(System.Text.Json.JsonSerializer.Serialize(searchBody), null, "application/json");
            requestMessage.Content = content;

            var response = await client.SendAsync(requestMessage);
            // Any non-2xx status throws HttpRequestException here, before the body is read.
            response.EnsureSuccessStatusCode();

            // Keys come straight from the JSON object's property names; a body of "null" gives a
            // null dictionary.
            return JsonConvert.DeserializeObject<Dictionary<string, PosIntegrationConfig>>(await response.Content.ReadAsStringAsync(), serializerOptions);
        }

        public async Task<WebhookOrderStatusReply> GetOrderWebhook(PosConnectorOrderWebhookSearchBody searchBody)
        {
            var requestMessage = new HttpRequestMessage(HttpMethod.Post, $"{this.baseApiUrl}/api/pos-webhook-order-record/search");

            var content = new StringContent(System.Text.Json.JsonSerializer.Serialize(searchBody), null, "application/json");
            requestMessage.Content = content;

            var response = await client.SendAsync(requestMessage);

            // 204, 404 and 400 all reach the caller as null, meaning no record. Any other failure
            // status throws on the next step.
            if (response.StatusCode == HttpStatusCode.NoContent ||
                response.StatusCode == HttpStatusCode.NotFound ||
                response.StatusCode == HttpStatusCode.BadRequest)
            {

                return null;
            }

            response.EnsureSuccessStatusCode();

            var data = JsonConvert.DeserializeObject<OrderWebhookRecordDto>(await response.Content.ReadAsStringAsync(), serializerOptions);
            if (data == null)
            {
                return null;
            }
            // Missing fields become empty strings, so the reply carries no null strings.
            var webHook = new WebhookOrderStatusReply
            {
                WebhookOrderId = data.webhookOrderId ?? "",
                LocationId = data.locationId ?? "",
                PosTypeId = data.posTypeId ?? ""
            };
            if (data.attributes != null)
            {
                // Attributes are copied into the reply's existing collection, and only when the
                // record has any.
                webHook.Attributes.Add(data.attributes);
            }

            return webHook;
        }

        public async Task<GetMenuReply> GetLatestMenuSnapshot(string posConnectorConfigurationId)
        {
            var requestMessage = new HttpRequestMessage(HttpMethod.Get, $"{this.baseApiUrl}/api/pos-connector-configuration/{posConnectorConfigurationId}/menu-snapshot");

            var response = await client.SendAsync(requestMessage);
            response.EnsureSuccessStatusCode();

            // Reuses the camelCase resolver but skips JSON nulls, so a null value leaves the
            // matching PosCatalog property at its default instead of assigning null.
            var protobufSerializerOptions = new JsonSerializerSettings
            {
                ContractResolver = this.serializerOptions.ContractResolver,
                NullValueHandling = NullValueHandling.Ignore,
            };
            var menu = JsonConvert.DeserializeObject<PosCatalog>(await response.Content.ReadAsStringAsync(), protobufSerializerOptions);

            return new GetMenuReply { Menu = menu };
        }

        public async Task<PosMenuDto> GetLatestMenuSnapshotDto(string posConnectorConfigurationId)
        {
            // Same route as GetLatestMenuSnapshot, but read into PosMenuDto with the plain
            // camelCase settings and without ignoring nulls.
            var requestMessage = new HttpRequestMessage(HttpMethod.Get, $"{this.baseApiUrl}/api/pos-connector-configuration/{posConnectorConfigurationId}/menu-snapshot");

            var response = await client.SendAsync(requestMessage);
            response.EnsureSuccessStatusCode();


            return JsonConvert.DeserializeObject<PosMenuDto>(await response.Content.ReadAsStringAsync(), serializerOptions);
        }

        public async Task UpdatedWebhookOrderRecordStatusAsync(UpdateOrderWebhookRecordRequest request)
        {
            // The route's configuration id is taken from the request, and the whole request, id
            // included, is also sent as the body.
            var requestMessage = new HttpRequestMessage(HttpMethod.Post, $"{this.baseApiUrl}/api/pos-webhook-info/{request.PosConnectorConfigurationId}/update");

            var content = new StringContent(System.Text.Json.JsonSerializer.Serialize(request), null, "application/json");
            requestMessage.Content = content;

            var response = await client.SendAsync(requestMessage);
            response.EnsureSuccessStatusCode();
        }

        public async Task UpdatePosConnectorConfiguration(PosAcquiredCredentialsInputDto posAcquiredCredentialsInputDto)
        {
            // Sent as PUT to the config service; a non-success status throws.
            var requestMessage = new HttpRequestMessage(HttpMethod.Put, $"{this.configApiUrl}/pos-connector-configuration/update-pos-credentials");

            var content = new StringContent(System.Text.Json.JsonSerializer.Serialize(posAcquiredCredentialsInputDto), null, "application/json");
            requestMessage.Content = content;

            var response = await client.SendAsync(requestMessage);
            response.EnsureSuccessStatusCode();
        }


        public async Task CreatePosWebhookInfo(PosWebhookInfoDto posWebhookInfoDto)
        {
            // Best effort: the response status is never checked and every exception is swallowed,
            // including one from a null argument. Callers can't tell whether the record was
            // created.
            try
            {

                var requestMessage = new HttpRequestMessage(
                    HttpMethod.Post,
                    $"{this.baseApiUrl}/api/pos-webhook-info/{posWebhookInfoDto.PosConnectorConfigurationId}/create"
                );

                var content = new StringContent(
                    System.Text.Json.JsonSerializer.Serialize(posWebhookInfoDto),
                    null,
                    "application/json"
                );

                requestMessage.Content = content;
                await this.client.SendAsync(requestMessage);
            }
            catch (Exception)
            {
            }
        }

        public async Task<List<PosMenuDiscountDto>> GetLatestMenuDiscountSnapshotDto(string posConnectorConfigurationId)
        {
            var requestMessage = new HttpRequestMessage(HttpMethod.Get, $"{this.baseApiUrl}/api/pos-connector-configuration/{posConnectorConfigurationId}/menu-discount-snapshot");

            var response = await client.SendAsync(requestMessage);
            response.EnsureSuccessStatusCode();

            var content = await response.Content.ReadAsStringAsync();

            // An empty or whitespace body yields an empty list rather than a parse error.
            if (string.IsNullOrWhiteSpace(content))
                return new List<PosMenuDiscountDto>();

            // Unlike the other replies, this one is read with System.Text.Json, matching names
            // case-insensitively and accepting enum values written as strings.
            var options = new System.Text.Json.JsonSerializerOptions
            {
                PropertyNameCaseInsensitive = true,
                Converters = { new JsonStringEnumConverter() }
            };

            // A body of "null" also yields an empty list, so callers never get null.
            return System.Text.Json.JsonSerializer.Deserialize<List<PosMenuDiscountDto>>(content, options)
                ?? new List<PosMenuDiscountDto>();
        }

        public async Task<PosConnectorConfigurationDto> GetPosConnectorConfigurationByOrganizationId(string organizationId)
        {
            // Every failure returns null, whether a non-success status, a network error or bad
            // JSON. That is the same result as a body of "null".
            try
            {
                var requestMessage = new HttpRequestMessage(HttpMethod.Get, $"{this.configApiUrl}/pos-connector-configuration/by-organization/{organizationId}");

                var response = await client.SendAsync(requestMessage);
                response.EnsureSuccessStatusCode();



                return JsonConvert.DeserializeObject<PosConnectorConfigurationDto>(await response.Content.ReadAsStringAsync(), serializerOptions);
            }
            catch (Exception)
            {
                return null;
            }

        }

        public async Task<MenuMappingResponse> GetMenuMapping(string posConnectorConfigurationId)
        {
            var url = $"{this.configApiUrl}/pos-connector-configuration/{posConnectorConfigurationId}/menu-mapping";
            var requestMessage = new HttpRequestMessage(HttpMethod.Get, url);
            

            // The response is disposed when the method returns, after its body has been read.
            using var response = await client.SendAsync(requestMessage);


            response.EnsureSuccessStatusCode();
            var responseJson = await response.Content.ReadAsStringAsync();
            
            
            


            // An empty body becomes a failure result instead of an exception; non-success statuses
            // still throw above.
            if (string.IsNullOrWhiteSpace(responseJson))
            {
                
                return new MenuMappingResponse 
                { 
                    Success = false, 
                    Message = "Empty response from server",
                    MenuMapping = null
                };
            }


            var deserializedResponse = JsonConvert.DeserializeObject<GetMenuMappingResponse>(responseJson, serializerOptions);

            
            // A body of "null" deserializes to null and is reported as a parse failure.
            if (deserializedResponse == null)
            {
                
                return new MenuMappingResponse 
                { 
                    Success = false, 
                    Message = "Failed to parse menu mapping response",
                    MenuMapping = null
                };
            }

            // The mapping is re-serialized without serializerOptions; a null mapping becomes the
            // string "null".
            var protoResponse = new MenuMappingResponse
            {
                Success = deserializedResponse.Success,
                Message = deserializedResponse.Message,
                // Convert the Pos.Data.MenuMapping to JSON string for proto
                MenuMapping = JsonConvert.SerializeObject(deserializedResponse.MenuMapping)
            };

            
            return protoResponse;
        }

        public async Task<HttpResponseMessage> CreateUniquePosWebhookEventAsync(PosWebhookEventDto posWebhookEventDto)
        {
            // The response is handed back unchecked, so the caller must inspect its status and
            // dispose it.
            var requestMessage = new HttpRequestMessage(
                HttpMethod.Post,
                $"{this.baseApiUrl}/api/webhooks-unique/create"
            );

            var content = new StringContent(
                System.Text.Json.JsonSerializer.Serialize(posWebhookEventDto),
                null,
                "application/json"
            );

            requestMessage.Content = content;
            return await this.client.SendAsync(requestMessage);
        }

        public async Task<SnapshotRawFileDto> GetFilteredMenuRawAsync(string posConnectorConfigurationId)
        {
            // The catch rethrows unchanged, so failures reach the caller exactly as they would
            // without the try block.
            try
            {
                var requestMessage = new HttpRequestMessage(HttpMethod.Get, $"{this.snapshotApiUrl}/api/pos-connector-configuration/{posConnectorConfigurationId}/snapshots/filtered-menu-raw");



                var response = await client.SendAsync(requestMessage);

                response.EnsureSuccessStatusCode();



                return JsonConvert.DeserializeObject<SnapshotRawFileDto>(await response.Content.ReadAsStringAsync(), serializerOptions);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public async Task<SnapshotRawFileDto> GetStoredFilteredMenuRawAsync(string posConnectorConfigurationId)
        {
            try
            {
                // Same shape as GetFilteredMenuRawAsync but for the stored copy. Any failure
                // returns null instead of throwing.
                var requestMessage = new HttpRequestMessage(HttpMethod.Get, $"{this.snapshotApiUrl}/api/pos-connector-configuration/{posConnectorConfigurationId}/snapshots/stored-filtered-menu-raw");

                var response = await client.SendAsync(requestMessage);

                response.EnsureSuccessStatusCode();

                return JsonConvert.DeserializeObject<SnapshotRawFileDto>(await response.Content.ReadAsStringAsync(), serializerOptions);
            }
            catch (Exception)
            {
                return null;
            }
        }

        public async Task EventLogsAsync(EventLogRequest eventLogRequest)
        {
            // Event logging is best effort: a failure status throws into the catch below and is
            // dropped along with every other exception.
            try
            {
                var requestMessage = new HttpRequestMessage(HttpMethod.Post,  $"{this.baseApiUrl}/api/event-logs");


                var content = new StringContent(System.Text.Json.JsonSerializer.Serialize(eventLogRequest), null, "application/json");
                requestMessage.Content = content;

                var response = await client.SendAsync(requestMessage);
                response.EnsureSuccessStatusCode();
            }
            catch (Exception)
            {
            }
        }

        public async Task CreateSuccessSnapshotGroupAsync(
            string posConnectorConfigurationId, 
            List<PosSnapshotType> snapshotTypes, 
            SnapshotSource source, 
            string message)
        {
            try
            {
                // Anonymous payload whose member names System.Text.Json writes as declared, giving
                // the keys snapshotTypes, source and message.
                var payload = new
                {
                    snapshotTypes = snapshotTypes,
                    source = source,
                    message = message
                };

                var requestMessage = new HttpRequestMessage(
                    HttpMethod.Post, 
                    $"{this.snapshotApiUrl}/api/pos-connector-configuration/{posConnectorConfigurationId}/snapshots/create-success"
                );

                var content = new StringContent(System.Text.Json.JsonSerializer.Serialize(payload), null, "application/json");
                requestMessage.Content = content;

                var response = await client.SendAsync(requestMessage);
                // A failure status throws here and the catch swallows it, so the snapshot group
                // may quietly not be created.
                response.EnsureSuccessStatusCode();
            }
            catch (Exception)
            {
            }
        }
    }
}
