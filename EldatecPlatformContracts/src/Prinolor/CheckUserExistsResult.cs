/*
 * Reports whether a user exists, with optional user and organization identifiers.
 */
namespace Eldatec.Platform.Contracts.Prinolor;

public class CheckUserExistsResult
{
	public bool Exists { get; set; }

	public string? UserId { get; set; }

	public string? OrganizationId { get; set; }
}
