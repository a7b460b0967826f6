/*
 * Data shapes the agent exchanges with the cloud. It receives its configuration, which nests blob
 * storage, menu sync, inventory check and sync settings, and a token pair when it is authorized.
 * It also gets an empty status reply, and it sends a health report about its device.
 */
namespace Eldatec.Pos.Data;

/// <summary>
/// The agent's configuration as the cloud sends it in ProxyConfigResponse.
/// </summary>
public class ProxyConfiguration
{
    public PosType PosType { get; set; }
    public string CompanyId { get; set; } = string.Empty;
    public string LocationId { get; set; } = string.Empty;
    public string LocationName { get; set; } = string.Empty;
    public string PosAccessToken { get; set; } = string.Empty;
    public string PosConnectorConfigurationId { get; set; } = string.Empty;
    /// <summary>
    /// This has no initializer, unlike the string members, so it stays null unless the cloud sends
    /// it; the same holds for ProxySyncConfig.
    /// </summary>
    public BlobConfig BlobConfig { get; set; }
    /// <summary>
    /// POS-specific settings as loose key/value pairs, starting as an empty dictionary rather than
    /// null.
    /// </summary>
    public Dictionary<string, object> PosConfig { get; set; } = new();
    public ProxyInventoryCheckConfig InventoryCheckConfig { get; set; }
    public MenuSyncConfig MenuSyncConfig { get; set; }
    public ProxySyncConfig ProxySyncConfig { get; set; }
}

public class BlobConfig
{
    public string Container { get; set; } = string.Empty;
    public string Folder { get; set; } = string.Empty;
    public string SasUri { get; set; } = string.Empty;
}

public class ProxySyncConfig
{
    /// <summary>
    /// Milliseconds between configuration syncs.
    /// </summary>
    public int SyncInterval { get; set; }
    public string SyncVersion { get; set; } = string.Empty;
    /// <summary>
    /// Key and cluster of the Pusher app, read together.
    /// </summary>
    public string PusherAppKey { get; set; } = string.Empty;
    public string PusherCluster { get; set; } = string.Empty;
}

public class AuthorizeProxyResponse
{
    public string AuthToken { get; set; } = string.Empty;
    public string RefreshToken { get; set; } = string.Empty;
}

/// <summary>
/// Reply of the agent calls that return no data.
/// </summary>
public class StatusResponse
{
}

public class ProxyHealthReportRequest
{
    public string DeviceId { get; set; } = string.Empty;
    public string LocationId { get; set; } = string.Empty;
    public string CompanyId { get; set; } = string.Empty;
    public string CurrentVersion { get; set; } = string.Empty;
    public string DeviceName { get; set; } = string.Empty;
    /// <summary>
    /// Left unset, this is DateTime.MinValue.
    /// </summary>
    public DateTime HealthDataTime { get; set; }
    public ProxyHealthDataType HealthDataType { get; set; }
    public ProxyHealthStatusType Status { get; set; }
    public string StatusMessage { get; set; } = string.Empty;
    public string IpAddress { get; set; } = string.Empty;
    /// <summary>
    /// Starts as an empty list, so a report with no telemetry still serializes a list.
    /// </summary>
    public List<ProxyHealthReportTelemetry> Telemetry { get; set; } = new();
}
