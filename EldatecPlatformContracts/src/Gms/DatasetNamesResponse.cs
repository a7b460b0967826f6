/*
 * Reply holding a read-only, immutable string-to-string map of names.
 */
using System.Collections.Immutable;

namespace Eldatec.Platform.Contracts.Gms;

public record DatasetNamesResponse
{
    public IImmutableDictionary<string, string> Names { get; init; } = ImmutableDictionary<string, string>.Empty;

    /// <summary>
    /// Builds a fresh instance on each access, with no entries.
    /// </summary>
    public static DatasetNamesResponse Empty => new();
}
