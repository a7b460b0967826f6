namespace POS.VallaRen.Models;

/// <summary>
/// Every value is a string defaulting to empty, so a missing setting yields an empty host or
/// credential rather than null.
/// </summary>
public record VallaRenIntegrationConfiguration
{
    public string SusIp { get; set; } = string.Empty;
    public string SusPort { get; set; } = string.Empty;
    public string SusUsername { get; set; } = string.Empty;
    public string SusPassword { get; set; } = string.Empty;
    public string StoreID { get; set; } = string.Empty;
    /// <summary>
    /// SHA-256 fingerprint of the in-store server's SSH host key, as ssh-keygen -l prints it after
    /// "SHA256:"; the menu download trusts no other key.
    /// </summary>
    public string SusHostKeyFingerprint { get; set; } = string.Empty;
    /// <summary>
    /// Defaults to false when the setting is absent.
    /// </summary>
    public bool IsAgentV2 { get; set; } = false;
}
