/*
 * Holds the integration id, environment and access token used to list merchant locations.
 */
namespace Eldatec.Pos.Data;

public class GetMerchantLocationsInputDto
{
    public string? IntegrationDefinitionId { get; set; }
    public string? Environment { get; set; }
    public string? AccessToken { get; set; }
}
