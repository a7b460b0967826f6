/*
 * Computes the next menu sync time from a menu sync configuration.
 */
using PosProxy.Config.Protos;

namespace IntegrationProxy.Core.Services
{
    public interface IMenuSyncScheduler
    {
        DateTime NextMenuSync(MenuSyncConfig config);
    }
}
