/*
 * A sort instruction that pairs an optional parameter name with a direction.
 */
namespace Eldatec.Platform.Contracts.Common;

public record OrderBy(string? Parameter, OrderByDirection Direction);
