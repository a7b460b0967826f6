/*
 * Carries the email and password for a login attempt.
 */
namespace Eldatec.Platform.Contracts.Prinolor;

public class UserLoginRequest
{
	public string Email { get; set; } = string.Empty;

	public string Password { get; set; } = string.Empty;

}
