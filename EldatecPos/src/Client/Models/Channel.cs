/*
 * Immutable channel description; the required modifiers force callers to set every property at
 * creation.
 */
namespace Eldatec.Pos.Client.Models;

public record Channel
{
    public required string Id { get; init; }

    public required string DisplayName { get; init; }

    public required bool IsDefault { get; init; }
}
