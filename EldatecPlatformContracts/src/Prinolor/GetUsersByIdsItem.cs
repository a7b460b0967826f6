/*
 * Carries a list of user records, initially empty, whose fields are set only at creation.
 */
using System.Collections.Generic;

namespace Eldatec.Platform.Contracts.Prinolor;

public class GetUsersByIdsResult
{
	public List<GetUsersByIdsItem> Items { get; set; } = new();
}

public class GetUsersByIdsItem
{
	/// <summary>
	/// Id defaults to empty rather than null; the other fields stay null when unset.
	/// </summary>
	public string Id { get; init; } = string.Empty;
	public string? FirstName { get; init; }
	public string? LastName { get; init; }
	public string? Email { get; init; }
	public string? PhoneNumber { get; init; }
}
