/*
 * Reports whether an organization was renamed, along with its id.
 */
namespace Eldatec.Platform.Contracts.Prinolor;

public class UpdateOrganizationNameResponse
{
    public string? Id { get; set; }
    public bool Updated { get; set; }
}
