/*
 * Declares the proxy's calls to the agent service: registration by code, configuration fetch by
 * sync version, sync-finished reports, forced POS sync, client creation and token refresh, plus an
 * UnauthorizedEvent.
 */
using Eldatec.Pos.Agent.Client;
using Eldatec.Pos.Data;
using Serilog;
using System.Net.Http.Headers;
using System.Web;

namespace IntegrationProxy.Core.Services
{
    public interface IActionService
    {
        event EventHandler<UnAuthorizedArgs> UnauthorizedEvent;

        Task ForcePosSync();

        Task<ProxyConfigResponse> GetProxyConfiguration(string syncVersion);

        Task MenuSyncFinished();

        Task Register(string code);

        Task Item86SyncFinished(IEnumerable<string> menuItemIds);

        Task<IPosServiceAgentClient> GetClient();

        Task<bool> RefreshAccessToken();
    }
}
