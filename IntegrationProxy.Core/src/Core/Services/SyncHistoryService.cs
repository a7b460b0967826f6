/*
 * Keeps one SyncHistory in memory, loaded lazily from sync-history.json through LocalDiskService,
 * or starts a new one if the file is absent. Each Write method makes sure the history is loaded,
 * updates one section (menu, log, config or item-86 sync) and then rewrites the whole file. The
 * Write...Synced methods stamp LastSync from the clock and let errors reach the caller.
 * WriteNextMenuSync and WriteNextLogSync change only NextSync and log errors instead of throwing.
 * This class has no lock of its own; LocalDiskService's lock covers only the file operations.
 */
using IntegrationProxy.Core.Core;
using IntegrationProxy.Core.Models;
using Newtonsoft.Json;
using Serilog;

namespace IntegrationProxy.Core.Services;

public class SyncHistoryService : ISyncHistoryService
{
    private readonly LocalDiskService localDiskService;
    private readonly IClock clock;

    public SyncHistory SyncHistory { get; private set; }

    public SyncHistoryService(LocalDiskService localDiskService, IClock clock)
    {
        this.localDiskService = localDiskService;
        this.clock = clock;
    }

    public SyncHistory Read()
    {
        if (this.SyncHistory == null)
        {
            // After the first load the cached object is always returned, so later edits to the
            // file on disk are not seen.
            this.SyncHistory = this.localDiskService.ReadFromDisk<SyncHistory>("sync-history.json") ??
                               new SyncHistory();
        }

        return this.SyncHistory;
    }

    public void WriteMenuSynced(DateTime? nextSync = null)
    {
        if (this.SyncHistory == null)
        {
            this.Read();
        }

        if (nextSync != null)
        {
            // A null argument keeps the NextSync value already stored.
            this.SyncHistory.MenuSync.NextSync = nextSync;
        }

        this.SyncHistory.MenuSync.LastSync = this.clock.Now;
        this.Write();
    }

    public void WriteNextMenuSync(DateTime? nextSync = null)
    {
        try
        {
            if (this.SyncHistory == null)
            {
                this.Read();
            }

            if (nextSync != null)
            {
                this.SyncHistory.MenuSync.NextSync = nextSync;
            }

            this.Write();
        }
        catch (Exception ex)
        {
            Log.Logger.Error(ex, "Error writing next menu sync");
        }
    }

    public void WriteLogSynced(DateTime? nextSync = null)
    {
        if (this.SyncHistory == null)
        {
            this.Read();
        }

        if (nextSync != null)
        {
            this.SyncHistory.LogSync.NextSync = nextSync;
        }

        this.SyncHistory.LogSync.LastSync = this.clock.Now;
        this.Write();
    }

    public void WriteNextLogSync(DateTime? nextSync = null)
    {
        try
        {
            if (this.SyncHistory == null)
            {
                this.Read();
            }

            if (nextSync != null)
            {
                this.SyncHistory.LogSync.NextSync = nextSync;
            }

            this.Write();
        }
        catch (Exception ex)
        {
            Log.Logger.Error(ex, "Error writing next menu sync");
        }
    }

    public void WriteConfigSynced(DateTime? nextSync = null)
    {
        if (this.SyncHistory == null)
        {
            this.Read();
        }

        if (nextSync != null)
        {
            this.SyncHistory.ConfigSync.NextSync = nextSync;
        }

        this.SyncHistory.ConfigSync.LastSync = this.clock.Now;
        this.Write();
    }

    public void WriteItem86Synced(DateTime? nextSync = null, bool is86SyncEnabled = true)
    {
        if (this.SyncHistory == null)
        {
            this.Read();
        }

        if (nextSync != null)
        {
            this.SyncHistory.Item86Sync.NextSync = nextSync;
        }

        // When item-86 sync is disabled, NextSync is cleared even if a value was passed, and
        // LastSync keeps its old value.
        if (!is86SyncEnabled)
        {
            this.SyncHistory.Item86Sync.NextSync = null;
        }
        else
        {
            this.SyncHistory.Item86Sync.LastSync = this.clock.Now;
        }

        this.Write();
    }

    private void Write()
    {
        // The whole history is serialised on every write, so sections that were not changed are
        // rewritten as well.
        this.localDiskService.WriteToDisk("sync-history.json", this.SyncHistory);
    }

    /// <summary>
    /// Removes sync-history.json and resets the in-memory history.
    /// </summary>
    public void Delete()
    {
        this.localDiskService.DeleteFile("sync-history.json");
        // The field is set to a new object, not to null, so Read does not reload the file, and the
        // next write creates it again.
        this.SyncHistory = new SyncHistory();
    }
}
