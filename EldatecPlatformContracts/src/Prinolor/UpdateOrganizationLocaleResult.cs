/*
 * Reports whether an organization's locale was changed, along with its id.
 */
namespace Eldatec.Platform.Contracts.Prinolor;

public class UpdateOrganizationLocaleResult
{
    public required string OrganizationId { get; set; }
    public bool Updated { get; set; }
}
