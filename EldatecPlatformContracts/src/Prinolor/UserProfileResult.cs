/*
 * Holds a user's profile: id, names, contact details, group name and access policies. The policy
 * list starts empty rather than null.
 */
using Eldatec.Platform.Contracts.Prinolor;

namespace Eldatec.Platform.Contracts.Prinolor;

public record UserProfileResult
{
    public string Id { get; init; } = string.Empty;
    public string? FirstName { get; init; }
    public string? LastName { get; init; }
    public string? Email { get; init; }
    public string? PhoneNumber { get; init; }
    public string? UserGroupName { get; init; }
    public List<GetUserProfileAccessPolicyItem> AccessPolicies { get; init; } = [];
}
