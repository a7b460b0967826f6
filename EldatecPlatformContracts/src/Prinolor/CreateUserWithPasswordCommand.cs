/*
 * Has the same fields as CreateUserCommand plus Password. The two records are unrelated types, so
 * neither can be passed where the other is expected.
 */
namespace Eldatec.Platform.Contracts.Prinolor;

public record CreateUserWithPasswordCommand
{
    public string FirstName { get; set; } = string.Empty;
    public string LastName { get; set; } = string.Empty;
    public string Email { get; set; } = string.Empty;
    public string MobileNumber { get; set; } = string.Empty;
    public string OrganizationId { get; set; } = string.Empty;
    public string ParentUserId { get; set; } = string.Empty;
    public string Password { get; set; } = string.Empty;
}
