/*
 * Wraps the POS service's configuration HTTP API. Each method builds an absolute URL by appending
 * a fixed route to the stored base address, then sends one JSON request through the shared
 * extension helpers and returns the deserialized reply. The routes cover integration definitions,
 * POS connector configurations (including OAuth and staff sign-in calls) and system settings. The
 * constructor stores the base URI and sets the key headers that every later request on the client
 * carries, so it must run before any call.
 */
using System.Text.Json;
using Eldatec.Pos.Agent.Client.Common.Extensions;
using Eldatec.Pos.Data;
using Eldatec.Pos.Service.Client.Models;

namespace Eldatec.Pos.Service.Client
{
    public class PosServiceConfigClient : IPosServiceConfigClient
    {
        private readonly HttpClient Client;
        private readonly Uri uri;

        /// <summary>
        /// A null uri throws ArgumentException whose message is the parameter name. The given
        /// HttpClient instance is kept, so the headers added below apply to all its requests,
        /// including those sent by other holders of the same instance.
        /// </summary>
        public PosServiceConfigClient(Uri uri, HttpClient httpClient, string? functionKey = null)
        {
            this.uri = uri ?? throw new ArgumentException(nameof(uri));
            Client = httpClient;

            // A null, empty or whitespace key adds no headers. Otherwise the same key is sent
            // under both the Azure API Management and the Azure Functions header names.
            // Constructing a second client on the same HttpClient appends the values again.
            if (!string.IsNullOrWhiteSpace(functionKey))
            {
                Client.DefaultRequestHeaders.Add("Ocp-Apim-Subscription-Key", functionKey);
                Client.DefaultRequestHeaders.Add("x-functions-key", functionKey);
            }
        }

        public async Task<IntegrationDefinitionDto> CreateIntegrationDefinitionAsync(IntegrationDefinitionCreateDto item) =>
            await Client.PostAsJsonAsync<IntegrationDefinitionCreateDto, IntegrationDefinitionDto>(new Uri(uri.AbsoluteUri + $"integration-definitions/create"), item);

        public async Task<IntegrationDefinitionDto?> GetIntegrationDefinitionAsync(string id) =>
            await Client.GetAsJsonAsync<IntegrationDefinitionDto?>(new Uri(uri.AbsoluteUri + $"integration-definitions/{id}/get"));

        public async Task<IntegrationDefinitionManifest?> GetIntegrationDefinitionManifestAsync(string id) =>
            await Client.GetAsJsonAsync<IntegrationDefinitionManifest?>(new Uri(uri.AbsoluteUri + $"integration-definitions/{id}/manifest"));

        public async Task<IntegrationHealthResult?> GetIntegrationHealthStatusAsync(string id) =>
            await Client.GetAsJsonAsync<IntegrationHealthResult?>(new Uri(uri.AbsoluteUri + $"integration-definitions/{id}/status"));

        /// <summary>
        /// A null reply from the helper becomes an empty list, so callers always receive a list
        /// they can enumerate.
        /// </summary>
        public async Task<List<IntegrationDefinitionDto>> ListIntegrationDefinitionsAsync() =>
            await Client.GetAsJsonAsync<List<IntegrationDefinitionDto>>(new Uri(uri.AbsoluteUri + $"integration-definitions/list")) ?? new();

        public async Task<IntegrationDefinitionDto?> UpdateIntegrationDefinitionAsync(IntegrationDefinitionUpdateDto item) =>
            await Client.PutAsJsonAsync<IntegrationDefinitionUpdateDto, IntegrationDefinitionDto>(new Uri(uri.AbsoluteUri + $"integration-definitions/update"), item);

        /// <summary>
        /// The HttpResponseMessage from HttpClient.DeleteAsync is not read, and HttpClient does not
        /// throw for an error status code. The task completes either way, and only transport
        /// failures surface.
        /// </summary>
        public async Task DeleteIntegrationDefinitionAsync(string id) =>
            await Client.DeleteAsync(new Uri(uri.AbsoluteUri + $"integration-definitions/{id}/delete"));


        public async Task<PosConnectorConfigurationDto?> CreatePosConnectorConfigurationAsync(PosConnectorConfigurationCreateDto item) =>
            await Client.PostAsJsonAsync<PosConnectorConfigurationCreateDto, PosConnectorConfigurationDto>(new Uri(uri.AbsoluteUri + $"pos-connector-configuration/create"), item);

        public async Task<PosConnectorConfigurationDto?> GetPosConnectorConfigurationAsync(string id) =>
            await Client.GetAsJsonAsync<PosConnectorConfigurationDto>(new Uri(uri.AbsoluteUri + $"pos-connector-configuration/{id}/get"));

        /// <summary>
        /// With integrationdefinitionId "abc" the URL ends in
        /// pos-connector-configuration/list?integrationDefinitionId=abc. With null or whitespace
        /// the query stays empty and no filter is sent. The id is inserted without escaping, and a
        /// null reply becomes an empty list.
        /// </summary>
        public async Task<List<PosConnectorConfigurationDto>?> ListPosConnectorConfigurationsAsync(string? integrationdefinitionId)
        {
            var query = "";
            if (!string.IsNullOrWhiteSpace(integrationdefinitionId))
                query = $"{query}?integrationDefinitionId={integrationdefinitionId}"; ;

            return await Client.GetAsJsonAsync<List<PosConnectorConfigurationDto>>(new Uri(uri.AbsoluteUri + $"pos-connector-configuration/list{query}")) ?? new();
        }

        public async Task<PosConnectorConfigurationDto?> UpdatePosConnectorConfigurationAsync(PosConnectorConfigurationUpdateDto item) =>
            await Client.PutAsJsonAsync<PosConnectorConfigurationUpdateDto, PosConnectorConfigurationDto>(new Uri(uri.AbsoluteUri + $"pos-connector-configuration/update"), item);

        /// <summary>
        /// Takes the same update DTO as UpdatePosConnectorConfigurationAsync but targets the
        /// update-config-fields route.
        /// </summary>
        public async Task<PosConnectorConfigurationDto?> UpdatePosConnectorConfigFieldsAsync(PosConnectorConfigurationUpdateDto item) =>
            await Client.PutAsJsonAsync<PosConnectorConfigurationUpdateDto, PosConnectorConfigurationDto>(new Uri(uri.AbsoluteUri + $"pos-connector-configuration/update-config-fields"), item);

        public async Task DeletePosConnectorConfigurationAsync(string id) =>
            await Client.DeleteAsync(new Uri(uri.AbsoluteUri + $"pos-connector-configuration/{id}/delete"));

        /// <summary>
        /// Bulk delete is a POST with the id collection as the body. The reply is typed as string
        /// and discarded.
        /// </summary>
        public async Task DeletePosConnectorConfigurationsAsync(IEnumerable<string> ids) =>
            await Client.PostAsJsonAsync<IEnumerable<string>, string>(new Uri(uri.AbsoluteUri + $"pos-connector-configuration/delete"), ids);

        public async Task<IntegrationHealthResult?> GetPosConnectorConfigurationStatusAsync(string id) =>
            await Client.GetAsJsonAsync<IntegrationHealthResult>(new Uri(uri.AbsoluteUri + $"pos-connector-configuration/{id}/status"));

        public async Task<PosConnectorConfigurationDto?> GetPosConnectorConfigurationByOrganizationIdAsync(string organizationId) =>
            await Client.GetAsJsonAsync<PosConnectorConfigurationDto>(new Uri(uri.AbsoluteUri + $"pos-connector-configuration/by-organization/{organizationId}"));

        public async Task<IEnumerable<PosConnectorConfigurationDto>?> GetPosConnectorConfigurationsByLocationAsync(string locationId)
        {
            // Searches with the location id as the query and int.MaxValue as the page size, to
            // request every match in one page. Only Items is returned; a null reply or null Items
            // yields an empty array.
            var response = await Client.PostAsJsonAsync<object, PaginatedResult<PosConnectorConfigurationDto>>(new Uri(uri.AbsoluteUri + $"pos-connector-configuration/search"), new
            {
                Query = locationId,
                Size = int.MaxValue
            });
            return response?.Items ?? [];
        }

        /// <summary>
        /// These POST calls pass OAuth steps to the service: fetching a redirect URI, and
        /// exchanging an authorization code for refresh and access tokens.
        /// </summary>
        public async Task<GetRedirectUriOutputDto?> GetAuthRedirectionUrl(GetRedirectUriInputDto input) =>
           await Client.PostAsJsonAsync<GetRedirectUriInputDto, GetRedirectUriOutputDto>(new Uri(uri.AbsoluteUri + $"pos-connector-configuration/get-redirect-uri"), input);

        public async Task<PosCredentialsOutputDto?> GetAuthorizationRefreshAndAccessToken(ExchangeAuthorizationCodeInputDto input) =>
           await Client.PostAsJsonAsync<ExchangeAuthorizationCodeInputDto, PosCredentialsOutputDto>(new Uri(uri.AbsoluteUri + $"pos-connector-configuration/refresh/access/token"), input);

        public async Task<List<GetMerchantLocationOutputDto>?> GetMerchantLocations(GetMerchantLocationsInputDto input) =>
            await Client.PostAsJsonAsync<GetMerchantLocationsInputDto, List<GetMerchantLocationOutputDto>>(new Uri(uri.AbsoluteUri + $"pos-connector-configuration/merchant/locations"), input);

        public async Task<StaffAuthenticateOutputDto?> StaffAuthenticate(StaffAuthenticateInputDto input) =>
            await Client.PostAsJsonAsync<StaffAuthenticateInputDto, StaffAuthenticateOutputDto>(new Uri(uri.AbsoluteUri + "pos-connector-configuration/staff-authenticate"), input);

        public async Task<StaffSignInOutputDto?> StaffSignIn(StaffSignInInputDto input) =>
            await Client.PostAsJsonAsync<StaffSignInInputDto, StaffSignInOutputDto>(new Uri(uri.AbsoluteUri + "pos-connector-configuration/staff-sign-in"), input);

        public async Task<IntegrationSpecificConfigInfo?> GetPosConnectorIntegrationSpecificConfigInfoPreSave(GetPosConnectorIntegrationSpecificConfigInfoPreSaveInputDto input) =>
            await Client.PostAsJsonAsync<GetPosConnectorIntegrationSpecificConfigInfoPreSaveInputDto, IntegrationSpecificConfigInfo>(new Uri(uri.AbsoluteUri + $"pos-connector-configuration/config-info"), input);

        /// <summary>
        /// The reply is deserialized as dynamic, so callers get no compile-time shape for it.
        /// </summary>
        public async Task<dynamic?> UpdatePosCredentialDetail(Data.OAuth.PosCredentialDataInputDto input) =>
            await Client.PutAsJsonAsync<Data.OAuth.PosCredentialDataInputDto, dynamic>(new Uri(uri.AbsoluteUri + $"pos-connector-configuration/update-pos-credentials"), input);

        public async Task<DeviceListDto?> GetDevicesAsync(string posConnectorConfigurationId)
        {
            // A null reply is replaced by a default-constructed DeviceListDto. The result is
            // therefore non-null whenever the call completes, even though the signature allows
            // null.
            return await Client.GetAsJsonAsync<DeviceListDto>(new Uri(uri.AbsoluteUri + $"pos-connector-configuration/{posConnectorConfigurationId}/devices")) ?? new();
        }

        /// <summary>
        /// Reading and writing share the system/pos-agent-settings route and differ only by GET
        /// versus PUT. The PUT reply is deserialized as the same settings DTO.
        /// </summary>
        public async Task<PosAgentSystemSettingsDto?> GetPosAgentSystemSettings() =>
            await Client.GetAsJsonAsync<PosAgentSystemSettingsDto>(new Uri(uri.AbsoluteUri + $"system/pos-agent-settings"));

        public async Task<PosAgentSystemSettingsDto?> UpdatePosAgentSystemSettings(PosAgentSystemSettingsDto dto) =>
            await Client.PutAsJsonAsync<PosAgentSystemSettingsDto, PosAgentSystemSettingsDto>(new Uri(uri.AbsoluteUri + $"system/pos-agent-settings"), dto);
    }
}
