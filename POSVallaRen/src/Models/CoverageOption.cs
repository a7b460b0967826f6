/*
 * A named coverage choice; left and right count as half options.
 */
namespace POS.VallaRen.Models;

public record CoverageOption(string Id, string Name)
{
    public bool IsHalfOption() => Id == VallaRenMenuConstants.LeftCoverageOption.Id || Id == VallaRenMenuConstants.RightCoverageOption.Id;
};
