/*
 * Retention rules per container, with one switch over the whole list and one per item.
 */
namespace Eldatec.Platform.Contracts.Common;

public record RetentionPolicy
{
    /// <summary>
    /// Because the member is required, every object initializer must assign it, so this default of
    /// true is overwritten there.
    /// </summary>
    public required bool IsEnabled { get; init; } = true;
    public required IEnumerable<RetentionPolicyItem> Items { get; init; } = [];
}

public record RetentionPolicyItem
{
    public required bool IsEnabled { get; init; } = true;
    public required string ContainerName { get; init; }
    public required TimeSpan RetentionPeriod { get; init; }
    public required bool SoftDelete { get; init; }
    public int? NumberOfItemsToKeep { get; init; }
}
