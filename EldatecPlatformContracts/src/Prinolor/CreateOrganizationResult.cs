/*
 * Holds a single identifier string that defaults to empty.
 */
namespace Eldatec.Platform.Contracts.Prinolor;

public class CreateOrganizationResult
{
    public string Id { get; set; } = string.Empty;
}
