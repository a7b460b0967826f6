using Eldatec.Pos.Data;
using Pos.Interface.Models;
using Pos.Sdk.PosIntegration;
using Pos.Sdk.Protos;
using System.Threading.Tasks;

namespace Pos.Sdk
{
    /// <summary>
    /// Interface IPosWebhookService
    /// </summary>
    public interface IPosWebhookService
    {
        /// <summary>
        /// Searches the integration configuration asynchronous.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>Task&lt;GetIntegrationConfigReply&gt;.</returns>
        Task<GetIntegrationConfigReply> SearchIntegrationConfigAsync(GetIntegrationConfigRequest request);

        /// <summary>
        /// Gets the integration configuration asynchronous.
        /// </summary>
        /// <param name="posConnectorConfigurationId">The pos connector configuration identifier.</param>
        /// <returns>Task&lt;PosIntegrationConfig&gt;.</returns>
        Task<PosIntegrationConfig?> GetIntegrationConfigAsync(string posConnectorConfigurationId);

        /// <summary>
        /// Menus the changed asynchronous.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        Task MenuChangedAsync(ChangedRequest request);

        /// <summary>
        /// Pos86s the changed asynchronous.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns></returns>
        Task Pos86ChangedAsync(ChangedRequest request);

        /// <summary>
        /// Gets the latest menu snapshot.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>Task&lt;GetMenuReply&gt;.</returns>
        Task<GetMenuReply?> GetLatestMenuSnapshotAsync(GetLatestMenuSnapshotRequest request);

        /// <summary>
        /// Gets the latest menu snapshot DTO.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>Task&lt;PosMenuDto&gt;.</returns>
        Task<PosMenuDto?> GetLatestMenuSnapshotDtoAsync(GetLatestMenuSnapshotRequest request);

        /// <summary>
        /// Item86s the status changed.
        /// </summary>
        /// <param name="request">The request.</param>
        Task Item86StatusChanged(Item86StatusChangeRequest request);
        
        /// <summary>
        /// Upserts the webhook order asynchronous.
        /// </summary>
        /// <param name="request">The request.</param>
        Task UpsertWebhookOrderAsync(WebhookOrderRequest request);
        
        /// <summary>
        /// Sends the order submit notification.
        /// </summary>
        /// <param name="message">The message.</param>
        Task SendOrderSubmitNotification(InternalPosServicePosOrderSubmitSucceededEvent message);

        /// <summary>
        /// Sends the order submit notification.
        /// </summary>
        /// <param name="message">The message.</param>
        Task SendOrderSubmitNotification(InternalPosServicePosOrderSubmitFailedEvent message);

        /// <summary>
        /// Gets the webhook order record status asynchronous.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>Task&lt;WebhookOrderStatusReply&gt;.</returns>
        Task<WebhookOrderStatusReply?> GetWebhookOrderRecordStatusAsync(WebhookOrderStatusRequest request);
        
        /// <summary>
        /// Event Notification from Web service for auditing
        /// </summary>
        /// <param name="auditEvent">InternalPosServiceAuditEvent</param>
        /// <returns></returns>
        Task SendAuditEventAsync(InternalPosServiceAuditEvent auditEvent);

        /// <summary>
        /// Orders the status changed.
        /// </summary>
        /// <param name="request">The request.</param>
        Task OrderStatusChanged(OrderStatusChangeRequest request);

        /// <summary>
        /// Gets the menu mapping.
        /// </summary>
        /// <param name="posConnectorConfigurationId">The pos connector configuration identifier.</param>
        /// <returns>Task&lt;MenuMappingResponse&gt;.</returns>
        Task<MenuMappingResponse?> GetMenuMappingAsync(string posConnectorConfigurationId);
    }
}
