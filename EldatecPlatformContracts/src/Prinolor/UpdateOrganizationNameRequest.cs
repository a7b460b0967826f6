/*
 * Carries a new name for an organization; either value may be null.
 */
namespace Eldatec.Platform.Contracts.Prinolor;

public class UpdateOrganizationNameRequest
{
    public string? OrganizationId { get; set; }
    public string? Name { get; set; }
}
