/*
 * Carries a list of ids. The array starts empty rather than null.
 */
namespace Eldatec.Platform.Contracts.Common;

public record GetNamesRequest
{
    public string[] Ids { get; set; } = [];
}
