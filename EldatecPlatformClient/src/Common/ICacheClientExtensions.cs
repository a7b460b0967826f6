namespace Eldatec.Platform.Client.Common;

/// <summary>
/// Helpers for evaluating cache collection membership on a client.
/// </summary>
internal static class ICacheClientExtensions {
	/// <summary>
	/// Determine whether the client should be included for a given cache collection flag.
	/// </summary>
	/// <param name="client">Client to inspect.</param>
	/// <param name="cacheCollection">Flag set describing the collections being processed.</param>
	/// <returns><see langword="true"/> if the client's collection is part of the supplied flags.</returns>
	public static bool IncludeInSearch(this ICacheClient client, CacheCollection cacheCollection)
		=> cacheCollection.HasFlag(client.Collection);
}
