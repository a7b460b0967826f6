/*
 * Acts as an in-process event hub. Callers announce a configuration change, a sync-history change
 * or a new log entry, and every subscribed handler runs synchronously on the caller's thread. When
 * nothing is subscribed, each Raise method does nothing.
 */
namespace IntegrationProxy.Core.Services;

public class NotificationService
{
   
    public delegate void SyncHistoryChangedEventHandler(object source);
    public event SyncHistoryChangedEventHandler SyncHistoryChanged;

    public delegate void ConfigurationChangedEventHandler(object source);
    public event ConfigurationChangedEventHandler ConfigChanged;

    public delegate void LogAddedEventHandler(object source, NotificationLog log);
    public event LogAddedEventHandler LogAdded;

   

    public void RaiseConfigChanged()
    {
        if (ConfigChanged != null)
        { 
            ConfigChanged(this);
        }
    }

    public void RaiseSyncHistoryChanged()
    {
        if (SyncHistoryChanged != null)
        {
            SyncHistoryChanged(this); 
        }
    }

    /// <summary>
    /// The log is only forwarded to subscribers, not stored, so it is lost if no one is listening.
    /// </summary>
    public void AddLog(NotificationLog log)
    {
        if (LogAdded != null)
        {
            LogAdded(this, log); 
        }
    }
}
