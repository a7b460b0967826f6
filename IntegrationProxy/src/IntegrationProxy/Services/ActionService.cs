/*
 * Exposes proxy operations to a gRPC client: a till connectivity check, registration, login,
 * logout, manual log, menu and Item86 exports, and a configuration refresh. Every handler
 * delegates to one shared ProxyCore and turns its result into a proto message. Login and the
 * configuration refresh both return the current dashboard, and Login rejects the call when none
 * exists. The export handlers await their sync first and only then read the sync history, so the
 * response is built after that sync has finished.
 */
using Grpc.Core;
using IntegrationProxy.Core;
using IntegrationProxy.Proto.Protos;
using Serilog;
using System.Threading.Tasks;

namespace IntegrationProxy.Services
{
    public class ActionService : ProxyActionService.ProxyActionServiceBase
    {
        /// <summary>
        /// Single ProxyCore supplied through the constructor and used by every handler, so state
        /// such as registration and sync history is shared across calls.
        /// </summary>
        private readonly ProxyCore proxy;

        public ActionService(ProxyCore proxy)
        {
            this.proxy = proxy;
        }

        /// <summary>
        /// Reports healthy only when the till status is exactly Healthy; every other status counts as
        /// unhealthy and the message carries the detail.
        /// </summary>
        public override async Task<PosConnectivityTestResult> TestPosConnectivity(EmptyRequest request, ServerCallContext context)
        {
            var result = await proxy.GetPosConnectivityHealthAsync();

            return new PosConnectivityTestResult()
            {
                Healthy = result.HealthStatus == Pos.Sdk.ProxyIntegration.HealthStatus.Healthy,
                Message = result.Message ?? ""
            };
        }

        public override async Task<EmptyResponse> Register(RegisterRequest request, ServerCallContext context)
        {
            var code = request.Code;

            return (await proxy.Register(code)) != null ? new EmptyResponse() : null!;
        }

        public override Task<DashboardVM> Login(EmptyRequest request, ServerCallContext context)
        {
            var dashboard = proxy.GetDashboard();

            // A null dashboard is read as having no valid registration, so the caller gets an
            // Unauthenticated status prompting re-registration instead of an empty dashboard.
            if (dashboard != null)
            {
                return Task.FromResult(new DashboardVM(dashboard));
            }
            else
            {
                throw new RpcException(new Status(StatusCode.Unauthenticated, "Invalid Registration - Please Re-register"));
            }
        }

        public override async Task<EmptyResponse> Logout(EmptyRequest request, ServerCallContext context)
        {
            await proxy.Logout();
            return new EmptyResponse();
        }

        public override async Task<SyncHistoryVM> ExportLog(EmptyRequest request, ServerCallContext context)
        {
            Log.Information("[MANUAL] Logs export started.");
            // The completion log line and the history read run only after this await returns.
            await proxy.SyncLogs();
            Log.Information("[MANUAL] Logs export completed.");
            return new SyncHistoryVM(proxy.GetSyncHistory());
        }

        public override async Task<SyncHistoryVM> ExportMenu(EmptyRequest request, ServerCallContext context)
        {
            Log.Information("[MANUAL] Menu export started.");
            await proxy.SyncMenu();
            Log.Information("[MANUAL] Menu export completed.");
            return new SyncHistoryVM(proxy.GetSyncHistory());
        }

        public override async Task<SyncHistoryVM> ExportItem86(EmptyRequest request, ServerCallContext context)
        {
            Log.Information("[MANUAL] Item86 export started.");
            await proxy.SyncItem86();
            Log.Information("[MANUAL] Item86 export completed.");
            return new SyncHistoryVM(proxy.GetSyncHistory());
        }

        public override async Task<DashboardVM> GetNewProxyConfiguration(EmptyRequest request, ServerCallContext context)
        {
            // The dashboard is read after the awaited refresh, so it is taken from the proxy state
            // once the refresh has run.
            await proxy.GetNewConfig(true, true);

            var dashboard = proxy.GetDashboard();

            return dashboard != null ? new DashboardVM(dashboard) : null!;
        }
    }
}
