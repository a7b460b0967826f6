using Pos.Sdk.Protos;
using System.Threading.Tasks;

namespace Pos.Sdk.PosIntegration
{
    /// <summary>
    /// Interface IPosIntegrationConfigInteractor
    /// </summary>
    public interface IPosIntegrationConfigInteractor
    {
        /// <summary>
        /// Checks the integration configuration.
        /// </summary>
        /// <param name="posIntegrationConfig">The pos integration configuration.</param>
        /// <returns>Task&lt;CheckConfigurationReply&gt;.</returns>
        public Task<CheckConfigurationReply> CheckIntegrationConfiguration(PosIntegrationConfig posIntegrationConfig);

        /// <summary>
        /// Gets the integration manifest. (Deprecated)
        /// </summary>
        /// <returns>Task&lt;IntegrationManifest&gt;.</returns>
        public Task<IntegrationManifest> GetIntegrationManifest();

        /// <summary>
        /// Health Status Check
        /// </summary>
        /// <param name="posIntegrationConfig">The pos integration configuration.</param>
        /// <returns>Task&lt;GetHealthStatusResponse&gt;.</returns>
        public Task<GetHealthStatusResponse> GetHealthStatus(PosIntegrationConfig posIntegrationConfig);

        /// <summary>
        /// Subscribes to webhooks.
        /// </summary>
        /// <param name="posIntegrationConfig">The POS integration configuration.</param>
        /// <returns>Task&lt;SubscribeToWebhooksReply&gt;.</returns>
        public Task<SubscribeToWebhooksReply> SubscribeToWebhooks(PosIntegrationConfig posIntegrationConfig);

        /// <summary>
        /// Unsubscribes to webhooks.
        /// </summary>
        /// <param name="posIntegrationConfig">The POS integration configuration.</param>
        /// <returns>Task&lt;UnsubscribeToWebhooksReply&gt;.</returns>
        public Task<UnsubscribeToWebhooksReply> UnsubscribeToWebhooks(PosIntegrationConfig posIntegrationConfig);

        /// <summary>
        /// Gets the log file list.
        /// </summary>
        /// <param name="posIntegrationConfig">The integration configuration.</param>
        /// <param name="startDate">The start date.</param>
        /// <param name="endDate">The end date.</param>
        /// <param name="maxCount">The maximum count.</param>
        /// <returns>List of log files</returns>
        public Task<GetLogFilesReply> GetLogFileList(PosIntegrationConfig posIntegrationConfig,
            System.DateTime startDate,
            System.DateTime endDate,
            int maxCount
            );

        /// <summary>
        /// Gets the log file.
        /// </summary>
        /// <param name="posIntegrationConfig">The integration configuration.</param>
        /// <param name="id">The identifier.</param>
        /// <returns>log file</returns>
        public Task<GetLogFileReply> GetLogFile(PosIntegrationConfig posIntegrationConfig, string id);


        /// <summary>
        /// Gets the service health status.
        /// </summary>
        /// <returns>Task&lt;GetServiceHealthResponse&gt;.</returns>
        public Task<GetServiceHealthResponse> GetServiceHealthStatus();
    }
}
