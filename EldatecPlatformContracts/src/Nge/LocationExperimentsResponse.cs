using System;
using System.Collections.Generic;

namespace Eldatec.Platform.Contracts.Nge;

/// <summary>
/// Response containing location experiments with pagination support.
/// </summary>
public record LocationExperimentsResponse
{
    /// <summary>
    /// List of experiments.
    /// </summary>
    public IEnumerable<Experiment> Items { get; init; } = Array.Empty<Experiment>();

    /// <summary>
    /// Continuation token for pagination.
    /// </summary>
    public string? ContinuationToken { get; init; }
}
