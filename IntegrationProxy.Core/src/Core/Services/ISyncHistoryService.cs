/*
 * Declares reading and deleting sync history and recording completed config, Item86, log and menu
 * syncs, each with an optional next sync time; log and menu next times can be set alone.
 */
using IntegrationProxy.Core.Models;
using PosProxy.Config.Protos;

namespace IntegrationProxy.Core.Services
{
    public interface ISyncHistoryService
    {
        SyncHistory SyncHistory { get; }
        void Delete();
        SyncHistory Read();
        void WriteConfigSynced(DateTime? nextSync = null);
        void WriteItem86Synced(DateTime? nextSync = null, bool is86SyncEnabled = true);
        void WriteLogSynced(DateTime? nextSync = null);
        void WriteMenuSynced(DateTime? nextSync = null);
        void WriteNextLogSync(DateTime? nextSync = null);
        void WriteNextMenuSync(DateTime? nextSync = null);
    }
}
