using Google.Protobuf;
using Eldatec.Pos.Data;
using Eldatec.Pos.Service.Client;
using Eldatec.Pos.Service.Client.Models;
using Newtonsoft.Json;
using Pos.Sdk.Protos;
using Pos.Sdk.Shared;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace Pos.Sdk
{
    /// <summary>
    /// Interface IPosServiceWebhookApiClient
    /// </summary>
    public interface IPosServiceWebhookApiClient
    {
        /// <summary>
        /// Searches the connector configs.
        /// </summary>
        /// <param name="searchBody">The search body.</param>
        /// <returns>Task&lt;Dictionary&lt;string, PosIntegrationConfig&gt;&gt;.</returns>
        public Task<Dictionary<string, PosIntegrationConfig>> SearchConnectorConfigs(PosConnectorConfigSearchBody searchBody);

        /// <summary>
        /// Gets the order webhook.
        /// </summary>
        /// <param name="searchBody">The search body.</param>
        /// <returns>Task&lt;WebhookOrderStatusReply&gt;.</returns>
        public Task<WebhookOrderStatusReply?> GetOrderWebhook(PosConnectorOrderWebhookSearchBody searchBody);

        /// <summary>
        /// Gets the latest menu snapshot.
        /// </summary>
        /// <param name="posConnectorConfigurationId">The pos connector configuration identifier.</param>
        /// <returns>Task&lt;GetMenuReply&gt;.</returns>
        public Task<GetMenuReply?> GetLatestMenuSnapshot(string posConnectorConfigurationId);
        
        /// <summary>
        /// POS Connector Configurations by organization id
        /// </summary>
        /// <param name="organizationId">The organization identifier.</param>
        /// <returns>PosConnectorConfigurationDto.</returns>
        public Task<PosConnectorConfigurationDto?> GetPosConnectorConfigurationByOrganizationId(string organizationId);

        /// <summary>
        /// Updates the POS connector configuration
        /// </summary>
        /// <param name="posAcquiredCredentialsInputDto">The pos acquired credentials input dto.</param>
        public Task UpdatePosConnectorConfiguration(PosAcquiredCredentialsInputDto posAcquiredCredentialsInputDto);

        /// <summary>
        /// Gets the latest DTO.
        /// </summary>
        /// <param name="posConnectorConfigurationId">The pos connector configuration identifier.</param>
        /// <returns>Task&lt;PosMenuDto&gt;.</returns>
        public Task<PosMenuDto?> GetLatestMenuSnapshotDto(string posConnectorConfigurationId);
        
        /// <summary>
        /// Returns latest snapshot, using new encoding for item and group ids
        /// </summary>
        /// <param name="posConnectorConfigurationId">The pos connector configuration identifier.</param>
        /// <returns>Task&lt;List&lt;PosMenuDiscountDto&gt;&gt;.</returns>
        public Task<List<PosMenuDiscountDto>?> GetLatestMenuDiscountSnapshotDto(string posConnectorConfigurationId);

        /// <summary>
        /// Updateds the webhook order record status asynchronous.
        /// </summary>
        /// <param name="request">The processing status.</param>
        Task UpdatedWebhookOrderRecordStatusAsync(UpdateOrderWebhookRecordRequest request);
        
        /// <summary>
        /// Create POS webhook information
        /// </summary>
        /// <param name="posWebhookInfoDto">The POS webhook information dto.</param>
        public Task CreatePosWebhookInfo(PosWebhookInfoDto posWebhookInfoDto);

        /// <summary>
        /// Gets the menu mapping.
        /// </summary>
        /// <param name="posConnectorConfigurationId">The pos connector configuration identifier.</param>
        /// <returns>Task&lt;MenuMappingResponse&gt;.</returns>
        Task<MenuMappingResponse?> GetMenuMapping(string posConnectorConfigurationId);
        
        /// <summary>
        /// Create POS webhook event if message id is unique
        /// </summary>
        /// <param name="posWebhookEventDto">The POS webhook event dto.</param>
        /// <returns>Task&lt;HttpResponseMessage&gt;.</returns>
        public Task<HttpResponseMessage> CreateUniquePosWebhookEventAsync(PosWebhookEventDto posWebhookEventDto);

        /// <summary>
        /// Gets the filtered menu raw asynchronous.
        /// </summary>
        /// <param name="posConnectorConfigurationId">The pos connector configuration identifier.</param>
        /// <returns>Task&lt;SnapshotRawFileDto&gt;.</returns>
        public Task<SnapshotRawFileDto> GetFilteredMenuRawAsync(string posConnectorConfigurationId);

        /// <summary>
        /// Gets the stored filtered menu raw asynchronous.
        /// </summary>
        /// <param name="posConnectorConfigurationId">The POS connector configuration identifier.</param>
        /// <returns>Task&lt;SnapshotRawFileDto&gt;.</returns>
        public Task<SnapshotRawFileDto> GetStoredFilteredMenuRawAsync(string posConnectorConfigurationId);

        /// <summary>
        /// Event Logs Async.
        /// </summary>
        /// <param name="eventLogRequest">The event log request.</param>
        Task EventLogsAsync(EventLogRequest eventLogRequest);

        /// <summary>
        /// Creates Success Snapshot Group Async.
        /// </summary>
        /// <param name="posConnectorConfigurationId">The POS connector configuration identifier.</param>
        /// <param name="snapshotTypes">List&lt;PosSnapshotType&gt;</param>
        /// <param name="source">SnapshotSource</param>
        /// <param name="message">The message</param>
        public Task CreateSuccessSnapshotGroupAsync(string posConnectorConfigurationId, List<PosSnapshotType> snapshotTypes, SnapshotSource source, string message);
    }
}
