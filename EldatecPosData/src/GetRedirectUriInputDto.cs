/*
 * Inputs for building a redirect URI: integration id, return URL, environment and extra
 * parameters.
 */
namespace Eldatec.Pos.Data;

public class GetRedirectUriInputDto
{
    public string? IntegrationDefinitionId { get; set; }
    public string? ReturnUrl { get; set; }
    public string? Environment { get; set; }
    /// <summary>
    /// Starts empty, so callers can add entries without a null check.
    /// </summary>
    public Dictionary<string, string> Parms { get; set; } = new();

}
