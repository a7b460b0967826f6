/*
 * Carries location, dataset, section and entity identifiers plus an active flag.
 */
using System.ComponentModel.DataAnnotations;

namespace Eldatec.Platform.Contracts.Ecm;

public record UpdateLocationEntityRequest
{
    /// <summary>
    /// Validation rejects ids shorter than five characters, including the empty default.
    /// </summary>
    [MinLength(5)]
    public string LocationId { get; init; } = string.Empty;
    
    public string MenuDatasetId { get; init; } = string.Empty;
    
    public MenuDatasetSnapshotSection SectionOrArrayName { get; init; }
    
    public string EntityId { get; init; } = string.Empty;
    
    /// <summary>
    /// Stays true when the value is omitted.
    /// </summary>
    public bool IsActive { get; init; } = true;
}
