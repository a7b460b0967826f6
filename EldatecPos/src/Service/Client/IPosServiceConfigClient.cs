/*
 * Declares the POS service's configuration calls: integration definitions, connector
 * configurations with status and lookups by organization or location, POS authorization and staff
 * sign-in, devices and agent settings. Most calls return nullable results, so callers must handle
 * null. The example creates a connector configuration and then passes the returned Id to the reads
 * and to the order and snapshot clients.
 */
using Eldatec.Pos.Data;
using Eldatec.Pos.Service.Client.Models;

namespace Eldatec.Pos.Service.Client;

/// <summary>
/// The configuration endpoints of the POS service, as PosServiceConfigClient calls them.
/// </summary>
public interface IPosServiceConfigClient
{
    /// <summary>
    /// Unlike the other create and get calls, this one and ListIntegrationDefinitionsAsync return
    /// non-nullable results.
    /// </summary>
    Task<IntegrationDefinitionDto> CreateIntegrationDefinitionAsync(IntegrationDefinitionCreateDto item);
    Task<IntegrationDefinitionDto?> GetIntegrationDefinitionAsync(string id);
    Task<IntegrationDefinitionManifest?> GetIntegrationDefinitionManifestAsync(string id);
    Task<IntegrationHealthResult?> GetIntegrationHealthStatusAsync(string id);
    Task<List<IntegrationDefinitionDto>> ListIntegrationDefinitionsAsync();
    Task<IntegrationDefinitionDto?> UpdateIntegrationDefinitionAsync(IntegrationDefinitionUpdateDto item);
    Task DeleteIntegrationDefinitionAsync(string id);
    /// <summary>
    /// The returned configuration carries the Id that the connector-scoped calls here, in the
    /// orders client and in the snapshots client take.
    /// </summary>
    Task<PosConnectorConfigurationDto?> CreatePosConnectorConfigurationAsync(PosConnectorConfigurationCreateDto item);
    Task<PosConnectorConfigurationDto?> GetPosConnectorConfigurationAsync(string id);
    Task<List<PosConnectorConfigurationDto>?> ListPosConnectorConfigurationsAsync(string? integrationdefinitionId);
    /// <summary>
    /// Both update calls take the same update DTO, whose Id names the configuration to change.
    /// </summary>
    Task<PosConnectorConfigurationDto?> UpdatePosConnectorConfigurationAsync(PosConnectorConfigurationUpdateDto item);
    Task<PosConnectorConfigurationDto?> UpdatePosConnectorConfigFieldsAsync(PosConnectorConfigurationUpdateDto item);
    Task DeletePosConnectorConfigurationAsync(string id);
    /// <summary>
    /// Deletes several configurations in one call, taking their ids as a sequence.
    /// </summary>
    Task DeletePosConnectorConfigurationsAsync(IEnumerable<string> ids);
    Task<IntegrationHealthResult?> GetPosConnectorConfigurationStatusAsync(string id);
    Task<PosConnectorConfigurationDto?> GetPosConnectorConfigurationByOrganizationIdAsync(string organizationId);
    Task<IEnumerable<PosConnectorConfigurationDto>?> GetPosConnectorConfigurationsByLocationAsync(string locationId);
    Task<GetRedirectUriOutputDto?> GetAuthRedirectionUrl(GetRedirectUriInputDto input);
    Task<PosCredentialsOutputDto?> GetAuthorizationRefreshAndAccessToken(ExchangeAuthorizationCodeInputDto input);
    Task<List<GetMerchantLocationOutputDto>?> GetMerchantLocations(GetMerchantLocationsInputDto input);
    Task<StaffAuthenticateOutputDto?> StaffAuthenticate(StaffAuthenticateInputDto input);
    Task<StaffSignInOutputDto?> StaffSignIn(StaffSignInInputDto input);
    Task<IntegrationSpecificConfigInfo?> GetPosConnectorIntegrationSpecificConfigInfoPreSave(GetPosConnectorIntegrationSpecificConfigInfoPreSaveInputDto input);
    /// <summary>
    /// The result is dynamic, so its members are resolved only at run time.
    /// </summary>
    Task<dynamic?> UpdatePosCredentialDetail(Data.OAuth.PosCredentialDataInputDto input);
    Task<DeviceListDto?> GetDevicesAsync(string posConnectorConfigurationId);
    /// <summary>
    /// The agent settings calls take no configuration id.
    /// </summary>
    Task<PosAgentSystemSettingsDto?> GetPosAgentSystemSettings();
    Task<PosAgentSystemSettingsDto?> UpdatePosAgentSystemSettings(PosAgentSystemSettingsDto dto);
}
