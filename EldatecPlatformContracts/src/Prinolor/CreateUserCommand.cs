/*
 * Input for creating a user. Every field is a non-null string defaulting to empty, including the
 * organization and parent user references.
 */
namespace Eldatec.Platform.Contracts.Prinolor;

public record CreateUserCommand
{
    public string FirstName { get; set; } = string.Empty;
    public string LastName { get; set; } = string.Empty;
    public string Email { get; set; } = string.Empty;
    public string MobileNumber { get; set; } = string.Empty;
    public string OrganizationId { get; set; } = string.Empty;
    public string ParentUserId { get; set; } = string.Empty;
}
