/*
 * One role-and-scope pair in a user profile's access policy.
 */
namespace Eldatec.Platform.Contracts.Prinolor;

public record GetUserProfileAccessPolicyItem
{
    /// <summary>
    /// The ids can be reassigned after construction, while the names are set only at
    /// initialization.
    /// </summary>
    public string RoleId { get; set; } = string.Empty;
    public string RoleName { get; init; } = string.Empty;
    public string ScopeId { get; set; } = string.Empty;
    public string ScopeName { get; init; } = string.Empty;
}
