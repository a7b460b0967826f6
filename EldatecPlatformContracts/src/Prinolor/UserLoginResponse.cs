/*
 * Reports a login outcome, flagging user existence separately, with identifiers or an error
 * message.
 */
namespace Eldatec.Platform.Contracts.Prinolor;

public class UserLoginResponse
{

	public bool IsLoggedIn { get; set; }

	public bool Exists { get; set; }

	public string? UserId { get; set; }

	public string? OrganizationId { get; set; }
	public string? ErrorMessage { get; set; }
}
