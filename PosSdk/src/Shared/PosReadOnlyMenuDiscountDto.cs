/*
 * Snapshots the given discounts into an array exposed as a read-only list; later changes to the
 * source are not seen.
 */
using Eldatec.Pos.Data;

namespace Pos.Sdk.Shared;

public class PosReadOnlyMenuDiscountDto
{
    public PosReadOnlyMenuDiscountDto(IEnumerable<PosMenuDiscountDto> discounts)
    {
        Discounts = discounts.ToArray();
    }
    
    public IReadOnlyList<PosMenuDiscountDto> Discounts { get; }
}
