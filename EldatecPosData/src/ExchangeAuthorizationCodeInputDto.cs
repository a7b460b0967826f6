/*
 * Holds the integration, company and location ids, the code and the environment for exchanging an
 * authorization code. All members are nullable strings, so nothing here enforces that they are
 * present.
 */
namespace Eldatec.Pos.Data;

public class ExchangeAuthorizationCodeInputDto
{
    public string? IntegrationDefinitionId { get; set; }
    public string? CompanyId { get; set; }
    public string? LocationId { get; set; }
    public string? Code { get; set; }
    public string? Environment { get; set; }
}
