/*
 * Record holding optional refresh and access tokens plus optional credential metadata text.
 */
namespace Eldatec.Pos.Data.OAuth;

public record PosCredentialsDataDto
{
    public PosTokenDataDto? PosRefreshToken { get; set; }
    public PosTokenDataDto? PosAccessToken { get; set; }
    public string? PosCredentialMetadata { get; set; }
}
