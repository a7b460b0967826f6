/*
 * Adds up RedeemedAmount over the order's rewards; an order with no rewards gives 0.
 */
using Pos.Sdk.Protos;
using System.Linq;

public static class PosOrderExtensions
{
    public static int TotalRewardsAsInt(this PosOrder order)
    {
        return order.Rewards.Sum(r => r.RedeemedAmount);
    }
}
