/*
 * Carries the dataset ids whose names a caller wants looked up.
 */
using System.ComponentModel.DataAnnotations;

namespace Eldatec.Platform.Contracts.Gms;

public record DatasetNamesRequest
{
    /// <summary>
    /// Required fails only on null, so the empty default list still passes validation.
    /// </summary>
    [Required]
    public IEnumerable<string> MenuDatasetIds { get; init; } = Enumerable.Empty<string>();
}
