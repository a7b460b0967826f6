/*
 * Groups acquired refresh and access tokens with credential metadata, an input wrapper pairing
 * those credentials with an Id, and agent settings holding a URL.
 */
using System;
using Eldatec.Pos.Data;
namespace Eldatec.Pos.Data;

public record PosAcquiredCredentialsDto
{
    public PosAcquiredTokenDto? PosRefreshToken { get; set; }
    public PosAcquiredTokenDto? PosAccessToken { get; set; }
    public string? PosCredentialMetadata { get; set; }
}

public record PosAcquiredTokenDto
{
    public string? TokenValue { get; set; }
    /// <summary>
    /// Non-nullable, so a token whose expiry was never set holds DateTime.MinValue, not null.
    /// </summary>
    public DateTime ExpirationTime { get; set; }
}

public class PosAcquiredCredentialsInputDto
{
    public string Id { get; set; } = string.Empty;
    public PosAcquiredCredentialsDto? PosCredentials { get; set; }
}

public record PosAgentSystemSettingsDto
{
    public string? AgentUrl { get; set; }
}
