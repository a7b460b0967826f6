using Eldatec.Pos.Data;

namespace Eldatec.Pos.Service.Client.Models;

public record PosConnectorConfigurationCreateDto
{
    public string IntegrationDefinitionId { get; set; } = string.Empty;
    public string ConfigurationName { get; set; } = string.Empty;
    public Guid? CompanyId { get; set; }
    public Guid? LocationId { get; set; }
    public Dictionary<string, object?> ConfigFields { get; set; } = new();
}

public record PosConnectorConfigurationUpdateDto : PosConnectorConfigurationCreateDto
{
    public string Id { get; set; } = string.Empty;
    public PosConnectorProxyConfigDto? ProxyConfig { get; set; }
    public PosAcquiredCredentialsDto? PosCredentials { get; set; }
    /// <summary>
    /// When set, webhook-driven menu syncs wait until this UTC time.
    /// </summary>
    public DateTime? WebhookNextSyncTime { get; set; }
}

/// <summary>
/// Same shape as the update input, so a reply can be sent back as an update.
/// </summary>
public record PosConnectorConfigurationDto : PosConnectorConfigurationUpdateDto
{
}

public record PosConnectorProxyConfigDto
{
    public string? BlobSasTokenUri { get; set; }
}
