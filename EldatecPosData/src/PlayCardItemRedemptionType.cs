/*
 * Ways a play card item is redeemed: by time or by points.
 */
namespace Eldatec.Pos.Data;

public enum PlayCardItemRedemptionType
{
    TimeBased,
    PointsBased
}
