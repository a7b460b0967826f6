/*
 * Calls a remote snapshot service through the HttpClient it is given. Each request address is
 * built by appending a route to the base URI, and JSON goes out and comes back through the
 * GetAsJsonAsync and PostAsJsonAsync extensions. The constructor configures the shared client
 * once, so its timeout and key headers apply to every later call. Most methods return the
 * service's reply directly and let failures propagate. The five artifact readers instead turn any
 * request failure into an Empty artifact holding the error text, then derive the snapshot group id
 * from the blob path and deserialize the stored snapshot JSON themselves.
 */
using Eldatec.Pos.Agent.Client.Common.Extensions;
using Eldatec.Pos.Agent.Client.Common;
using Eldatec.Pos.Data;
using Eldatec.Pos.Service.Client.Models;
using System.Text.Json;
using Eldatec.Pos.Client.Models;

namespace Eldatec.Pos.Service.Client
{
    internal class PosServiceSnapshotsClient : IPosServiceSnapshotsClient
    {
        /// <summary>
        /// Owned by the caller; the constructor changes its Timeout and default headers, so those
        /// changes also reach any other code using the same instance.
        /// </summary>
        private readonly HttpClient Client;
        /// <summary>
        /// Routes are joined to AbsoluteUri by plain string concatenation, so the base needs a
        /// trailing slash; without one the last base segment and the route run together, as "api"
        /// plus "upload" becoming "apiupload".
        /// </summary>
        private readonly Uri uri;

        public PosServiceSnapshotsClient(Uri uri, HttpClient httpClient, string? functionKey = null)
        {
            // A null base address fails here, at construction, rather than at the first request.
            this.uri = uri ?? throw new ArgumentException(nameof(uri));
            Client = httpClient;
            // HttpClient refuses Timeout changes once it has started a request, so the client
            // passed in must not have been used yet.
            Client.Timeout = TimeSpan.FromSeconds(180);
            // A null, empty or whitespace key adds no headers; otherwise the same key is sent
            // under both header names on every request, and building a second instance over the
            // same HttpClient adds the values again.
            if (!string.IsNullOrWhiteSpace(functionKey))
            {
                Client.DefaultRequestHeaders.Add("Ocp-Apim-Subscription-Key", functionKey);
                Client.DefaultRequestHeaders.Add("x-functions-key", functionKey);
            }
        }

        /// <summary>
        /// The only call that forwards ClientRequestHeaders; a null type list is sent in the body
        /// as it is.
        /// </summary>
        public async Task<SnapshotGroupDto> CreateSnapshotRequestAsync(string posConnectorConfigurationId, List<PosSnapshotType>? posSnapshotTypes = null, ClientRequestHeaders? headers = null)
                    => await Client.PostAsJsonAsync<CreateSnapshotDto, SnapshotGroupDto>(new Uri(uri.AbsoluteUri + "pos-connector-configuration/" + posConnectorConfigurationId + "/snapshots/create-request"), new CreateSnapshotDto { SnapshotTypes = posSnapshotTypes }, headers);


        /// <summary>
        /// The flag is formatted with bool.ToString, so the query reads includeSnapshots=True or
        /// includeSnapshots=False; ids are inserted unescaped, so a '/' or '?' in one changes the
        /// route.
        /// </summary>
        public async Task<SnapshotGroupFullDto> GetSnapshotAsync(string posConnectorConfigurationId, string snapshotGroupId, bool includeSnapshots = true)
            => await Client.GetAsJsonAsync<SnapshotGroupFullDto>(new Uri($"{uri.AbsoluteUri}pos-connector-configuration/{posConnectorConfigurationId}/snapshots/{snapshotGroupId}/get?includeSnapshots={includeSnapshots}"));

        /// <summary>
        /// Filters, page size and continuation token travel in the body; the reply is one page, and
        /// its token can be copied into the next request's body.
        /// </summary>
        public async Task<PaginatedResult<SnapshotGroupDto>> SearchSnapshotsAsync(string posConnectorConfigurationId, SearchSnapshotsRequestBody searchRequest)
            => await Client.PostAsJsonAsync<SearchSnapshotsRequestBody, PaginatedResult<SnapshotGroupDto>>(new Uri(uri.AbsoluteUri + "pos-connector-configuration/" + posConnectorConfigurationId + "/snapshots/search"), searchRequest);


        /// <summary>
        /// The route carries no configuration id; the ids to search go in the body's
        /// PosConnectorConfigurationIds.
        /// </summary>
        public async Task<PaginatedResult<SnapshotGroupDto>> SearchMultiPosSnapshotsAsync(SearchMultipleSnapshotsRequestBody searchRequest)
                    => await Client.PostAsJsonAsync<SearchMultipleSnapshotsRequestBody, PaginatedResult<SnapshotGroupDto>>(new Uri(uri.AbsoluteUri + "pos-connector-configuration/snapshots/search"), searchRequest);

        public async Task<SnapshotGroupFullDto> GetLatestSnapshotAsync(string posConnectorConfigurationId)
            => await Client.GetAsJsonAsync<SnapshotGroupFullDto>(new Uri(uri.AbsoluteUri + "pos-connector-configuration/" + posConnectorConfigurationId + "/snapshots/latest"));


        /// <summary>
        /// Same as GetLatestSnapshotAsync except for the latest-successful route.
        /// </summary>
        public async Task<SnapshotGroupFullDto> GetLatestSuccessfulSnapshotAsync(string posConnectorConfigurationId)
            => await Client.GetAsJsonAsync<SnapshotGroupFullDto>(new Uri(uri.AbsoluteUri + "pos-connector-configuration/" + posConnectorConfigurationId + "/snapshots/latest-successful"));

        /// <summary>
        /// The validation types string goes into the query unescaped, so it must already be
        /// URL-safe; an '&amp;' in it would start a new parameter.
        /// </summary>
        public async Task<SnapshotValidationResultDto> ValidateSnapshotAsync(string posConnectorConfigurationId, string snapshotGroupId, string snapshotValidationTypes)
            => await Client.GetAsJsonAsync<SnapshotValidationResultDto>(new Uri($"{uri.AbsoluteUri}pos-connector-configuration/{posConnectorConfigurationId}/snapshots/{snapshotGroupId}/validate?snapshotValidationTypes={snapshotValidationTypes}"));

        /// <summary>
        /// Posted to the base address's upload route, not under a connector configuration.
        /// </summary>
        public async Task<UploadResponse> UploadAsync(UploadRequest uploadToBlobRequest)
            => await Client.PostAsJsonAsync<UploadRequest, UploadResponse>(new Uri(uri.AbsoluteUri + "upload"), uploadToBlobRequest);


        public async Task<LightMenuCatalog> GetLightMenuCatalogAsync(string posConnectorConfigurationId)
            => await Client.GetAsJsonAsync<LightMenuCatalog>(new Uri(uri.AbsoluteUri + "pos-connector-configuration/" + posConnectorConfigurationId + "/snapshots/light-menu"));

        /// <summary>
        /// A failed fetch becomes an Empty artifact with the exception message, and a null reply
        /// becomes an Empty artifact without one. Parsing runs after the try, so a malformed blob
        /// path or snapshot JSON throws to the caller.
        /// </summary>
        public async Task<OrderTypesArtifact> GetLatestOrderTypesArtifactAsync(string posConnectorConfigurationId)
        {
            SnapshotArtifactDto? dto;
            try
            {
                dto = await Client.GetAsJsonAsync<SnapshotArtifactDto>(new Uri(uri.AbsoluteUri + "pos-connector-configuration/" + posConnectorConfigurationId + "/latest-order-types"));
            }
            catch (Exception ex)
            {
                return OrderTypesArtifact.Empty(posConnectorConfigurationId, ex.Message);
            }

            if (dto is null)
                return OrderTypesArtifact.Empty(posConnectorConfigurationId);

            return new OrderTypesArtifact
            {
                Id = dto.Id,
                PosConnectorConfigurationId = posConnectorConfigurationId,
                PosSnapshotGroupId = dto.BlobPath.Substring(0, dto.BlobPath.IndexOf('/')),
                OrderTypes = dto.Snapshot is null ? new List<OrderType>() : JsonSerializer.Deserialize<List<OrderType>>(dto.Snapshot) ?? new List<OrderType>()
            };
        }

        /// <summary>
        /// Follows the same fetch, fallback and parse steps as GetLatestOrderTypesArtifactAsync,
        /// against the latest-channels route.
        /// </summary>
        public async Task<ChannelsArtifact> GetLatestChannelsArtifactAsync(string posConnectorConfigurationId)
        {
            SnapshotArtifactDto? dto;
            try
            {
                dto = await Client.GetAsJsonAsync<SnapshotArtifactDto>(new Uri(uri.AbsoluteUri + "pos-connector-configuration/" + posConnectorConfigurationId + "/latest-channels"));
            }
            catch (Exception ex)
            {
                return ChannelsArtifact.Empty(posConnectorConfigurationId, ex.Message);
            }

            if (dto is null)
                return ChannelsArtifact.Empty(posConnectorConfigurationId);

            return new ChannelsArtifact
            {
                Id = dto.Id,
                PosConnectorConfigurationId = posConnectorConfigurationId,
                PosSnapshotGroupId = dto.BlobPath.Substring(0, dto.BlobPath.IndexOf('/')),
                Channels = dto.Snapshot is null ? new List<Channel>() : JsonSerializer.Deserialize<List<Channel>>(dto.Snapshot) ?? new List<Channel>()
            };
        }

        /// <summary>
        /// Unlike the list readers, the snapshot here holds a whole TendersArtifact; every path
        /// returns a value, and a missing or null snapshot becomes an Empty artifact with a
        /// deserialization message.
        /// </summary>
        public async Task<TendersArtifact?> GetLatestTendersArtifactAsync(string posConnectorConfigurationId)
        {
            SnapshotArtifactDto? dto;
            try
            {
                dto = await Client.GetAsJsonAsync<SnapshotArtifactDto>(new Uri(uri.AbsoluteUri + "pos-connector-configuration/" + posConnectorConfigurationId + "/latest-tenders"));
            }
            catch (Exception ex)
            {
                return TendersArtifact.Empty(posConnectorConfigurationId, ex.Message);
            }

            if (dto is null)
                return TendersArtifact.Empty(posConnectorConfigurationId);

            TendersArtifact? tendersArtifact = dto.Snapshot is null ? null : JsonSerializer.Deserialize<TendersArtifact>(dto.Snapshot);
            if (tendersArtifact is null)
                return TendersArtifact.Empty(posConnectorConfigurationId, "Failed to deserialize tenders artifact.");

            // TendersArtifact is a value type, read through Nullable.Value; the with copy replaces
            // any Id, configuration id and group id from the JSON with the values derived here.
            return tendersArtifact.Value with {
                Id = dto.Id,
                PosConnectorConfigurationId = posConnectorConfigurationId,
                PosSnapshotGroupId = dto.BlobPath.Substring(0, dto.BlobPath.IndexOf('/'))
            };
        }

        /// <summary>
        /// Same pattern as the order types reader, using the latest-custom-fields route and a
        /// CustomField list.
        /// </summary>
        public async Task<CustomFieldsArtifact> GetLatestCustomFieldsArtifactAsync(string posConnectorConfigurationId)
        {
            SnapshotArtifactDto? dto;
            try
            {
                dto = await Client.GetAsJsonAsync<SnapshotArtifactDto>(new Uri(uri.AbsoluteUri + "pos-connector-configuration/" + posConnectorConfigurationId + "/latest-custom-fields"));
            }
            catch (Exception ex)
            {
                return CustomFieldsArtifact.Empty(posConnectorConfigurationId, ex.Message);
            }

            if (dto is null)
                return CustomFieldsArtifact.Empty(posConnectorConfigurationId);

            return new CustomFieldsArtifact
            {
                Id = dto.Id,
                PosConnectorConfigurationId = posConnectorConfigurationId,
                PosSnapshotGroupId = dto.BlobPath.Substring(0, dto.BlobPath.IndexOf('/')),
                CustomFields = dto.Snapshot is null ? new List<CustomField>() : JsonSerializer.Deserialize<List<CustomField>>(dto.Snapshot) ?? new List<CustomField>()
            };
        }

        /// <summary>
        /// Same pattern again, for the latest-menu-item-definitions route.
        /// </summary>
        public async Task<MenuItemDefinitionsArtifact> GetLatestMenuItemDefinitionsArtifactAsync(string posConnectorConfigurationId)
        {
            SnapshotArtifactDto? dto;
            try
            {
                dto = await Client.GetAsJsonAsync<SnapshotArtifactDto>(new Uri(uri.AbsoluteUri + "pos-connector-configuration/" + posConnectorConfigurationId + "/latest-menu-item-definitions"));
            }
            catch (Exception ex)
            {
                return MenuItemDefinitionsArtifact.Empty(posConnectorConfigurationId, ex.Message);
            }

            if (dto is null)
                return MenuItemDefinitionsArtifact.Empty(posConnectorConfigurationId);

            return new MenuItemDefinitionsArtifact
            {
                Id = dto.Id,
                PosConnectorConfigurationId = posConnectorConfigurationId,
                PosSnapshotGroupId = dto.BlobPath.Substring(0, dto.BlobPath.IndexOf('/')),
                MenuItemDefinitions = dto.Snapshot is null ? new List<MenuItemDefinition>() : JsonSerializer.Deserialize<List<MenuItemDefinition>>(dto.Snapshot) ?? new List<MenuItemDefinition>()
            };
        }

        public async Task<SnapshotRawFileDto> GetFilteredMenuRawAsync(string posConnectorConfigurationId)
            => await Client.GetAsJsonAsync<SnapshotRawFileDto>(new Uri(uri.AbsoluteUri + "pos-connector-configuration/" + posConnectorConfigurationId + "/snapshots/filtered-menu-raw"));

        /// <summary>
        /// Differs from GetFilteredMenuRawAsync only in its stored-filtered-menu-raw route.
        /// </summary>
        public async Task<SnapshotRawFileDto> GetStoredFilteredMenuRawAsync(string posConnectorConfigurationId)
            => await Client.GetAsJsonAsync<SnapshotRawFileDto>(new Uri(uri.AbsoluteUri + "pos-connector-configuration/" + posConnectorConfigurationId + "/snapshots/stored-filtered-menu-raw"));
    }
}
