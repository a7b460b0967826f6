/*
 * Request bodies for enrolling a device, removing its enrollment, and sending a batch of event
 * logs, all tied to a location. An event log request carries a list of entries, each with
 * category, severity, type, data, summary, timestamp, session and device fields. Every string
 * property defaults to empty rather than null.
 */
namespace Eldatec.Pos.Data;

public class EnrollmentRequest
{
    public string DeviceId { get; set; } = string.Empty;
    public string DeviceName { get; set; } = string.Empty;
    public HealthDeviceType DeviceType { get; set; }
    public string LocationId { get; set; } = string.Empty;
    public string CompanyId { get; set; } = string.Empty;
    public string IpAddress { get; set; } = string.Empty;
    public string CurrentVersion { get; set; } = string.Empty;
}

public class DisenrollmentRequest
{
    public string DeviceId { get; set; } = string.Empty;
    public string LocationId { get; set; } = string.Empty;
    public string Reason { get; set; } = string.Empty;
}

public class EventLogRequest
{
    /// <summary>
    /// The empty collection expression means Events is not null after construction, even when no
    /// entries are added.
    /// </summary>
    public List<EventLog> Events { get; set; } = [];
    public string CompanyId { get; set; } = string.Empty;
    public string LocationId { get; set; } = string.Empty;
}

public class EventLog
{

    public string Category { get; set; } = string.Empty;
    public EventLogLevel Severity { get; set; }
    public string Type { get; set; } = string.Empty;
    public string Data { get; set; } = string.Empty;
    public string Summary { get; set; } = string.Empty;
    /// <summary>
    /// The timestamp is kept as a string; this type does not fix its format.
    /// </summary>
    public string Instant { get; set; } = string.Empty;
    public string SessionId { get; set; } = string.Empty;
    public string Device { get; set; } = string.Empty;
    public string DeviceName { get; set; } = string.Empty;
}
