/*
 * Reports whether a setting update was applied, along with a required id.
 */
namespace Eldatec.Platform.Contracts.Prinolor;

public class UpdateOrganizationSettingResult
{
    public required string Id { get; set; }
    public bool Updated { get; set; }
}
