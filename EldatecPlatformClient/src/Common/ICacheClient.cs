/*
 * Contract for a name lookup exposing its CacheCollection and returning a string-to-string map.
 */
using Eldatec.Platform.Contracts.Common;

namespace Eldatec.Platform.Client.Common;

public interface ICacheClient
{
    public CacheCollection Collection { get; }

    Task<Dictionary<string, string>> GetNamesAsync(GetNamesRequest query);
}
