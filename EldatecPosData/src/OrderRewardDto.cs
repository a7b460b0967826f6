namespace Eldatec.Pos.Data;

/// <summary>
/// One loyalty reward line; a RedeemedAmount of 0 means points are only collected, not spent.
/// </summary>
public class OrderRewardDto
{
    /// <summary>
    ///     Points wallet identifier. They are defined during loyalty
    ///     program setup and conceptually they are 'kind of money mirrors'.
    /// </summary>
    public string RewardId { get; set; }

    /// <summary>
    ///     Human readable name for this reward.
    /// </summary>
    public string? Name { get; set; }

    /// <summary>
    ///     This denotes how much points are going to be redeemed
    ///     against the order. If this happens to be a 'zero' then
    ///     it might be assumed that user is just collecting points
    ///     in the wallet.
    /// </summary>
    public int RedeemedAmount { get; set; }

    /// <summary>
    ///     POS system identifier for points earned for this transactions.
    ///     These are discount that have been applied prior this transactions
    ///     through an online experience.
    /// </summary>
    public string? PosDiscountId { get; set; }
}
