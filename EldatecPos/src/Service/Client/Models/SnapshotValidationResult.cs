/*
 * Outcome of one named validation check on an entity, with status, message, an optional result
 * object and optional link; the strings default to empty.
 */
namespace Eldatec.Pos.Service.Client.Models;

public record SnapshotValidationResult
{
    public SnapshotValidationStatus Status { get; init; }

    public string Name { get; init; } = string.Empty;

    public string Message { get; init; } = string.Empty;

    public object? Result { get; init; }

    public string EntityName { get; init; } = string.Empty;

    public string EntityType { get; init; } = string.Empty;

    public string? Url { get; init; }

}
