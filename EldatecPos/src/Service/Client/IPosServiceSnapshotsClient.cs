/*
 * Declares the asynchronous contract for snapshot work on a POS connector configuration:
 * requesting, reading, searching, validating and uploading snapshots, and reading the latest
 * artifacts and filtered raw menus. Every member except the multi-POS search and the upload is
 * keyed by a configuration id string.
 */
using Eldatec.Pos.Agent.Client.Common;
using Eldatec.Pos.Client.Models;
using Eldatec.Pos.Service.Client.Models;
using Eldatec.Pos.Data;

namespace Eldatec.Pos.Service.Client;

public interface IPosServiceSnapshotsClient
{
    /// <summary>
    /// Both optional arguments default to null, so callers may pass just the configuration id.
    /// </summary>
    Task<SnapshotGroupDto> CreateSnapshotRequestAsync(string posConnectorConfigurationId, List<PosSnapshotType> posSnapshotTypes = null, ClientRequestHeaders headers = null);
    Task<SnapshotGroupFullDto?> GetLatestSnapshotAsync(string posConnectorConfigurationId);
    Task<SnapshotGroupFullDto?> GetLatestSuccessfulSnapshotAsync(string posConnectorConfigurationId);
    /// <summary>
    /// includeSnapshots defaults to true, and the result is declared nullable, so callers must
    /// check for null.
    /// </summary>
    Task<SnapshotGroupFullDto?> GetSnapshotAsync(string posConnectorConfigurationId, string snapshotGroupId, bool includeSnapshots = true);
    Task<PaginatedResult<SnapshotGroupDto>> SearchSnapshotsAsync(string posConnectorConfigurationId, SearchSnapshotsRequestBody searchRequest);
    Task<PaginatedResult<SnapshotGroupDto>> SearchMultiPosSnapshotsAsync(SearchMultipleSnapshotsRequestBody searchRequest);
    /// <summary>
    /// The validation types are passed as one string, not as a list of enum values.
    /// </summary>
    Task<SnapshotValidationResultDto> ValidateSnapshotAsync(string posConnectorConfigurationId, string snapshotGroupId, string snapshotValidationTypes);
    Task<UploadResponse?> UploadAsync(UploadRequest uploadToBlobRequest);
    Task<LightMenuCatalog?> GetLightMenuCatalogAsync(string posConnectorConfigurationId);
    /// <summary>
    /// Each artifact getter returns a nullable result, so callers must handle null.
    /// </summary>
    Task<OrderTypesArtifact?> GetLatestOrderTypesArtifactAsync(string posConnectorConfigurationId);
    Task<ChannelsArtifact?> GetLatestChannelsArtifactAsync(string posConnectorConfigurationId);
    Task<TendersArtifact?> GetLatestTendersArtifactAsync(string posConnectorConfigurationId);
    Task<CustomFieldsArtifact?> GetLatestCustomFieldsArtifactAsync(string posConnectorConfigurationId);
    Task<MenuItemDefinitionsArtifact?> GetLatestMenuItemDefinitionsArtifactAsync(string posConnectorConfigurationId);
    Task<SnapshotRawFileDto?> GetFilteredMenuRawAsync(string posConnectorConfigurationId);
    Task<SnapshotRawFileDto?> GetStoredFilteredMenuRawAsync(string posConnectorConfigurationId);
}
