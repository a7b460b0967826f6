namespace Pos.Interface.Models
{
    /// <summary>
    /// The "EventLog" settings section: the application and module names stamped on every event.
    /// </summary>
    public class EventLogConfig
    {
        public string Application { get; set; }
        public string Module { get; set; }
    }
}
