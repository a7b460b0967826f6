namespace Pos.Common.Inventory;

/// <summary>
/// Resolved sell/display availability for one POS item.
/// </summary>
/// <param name="ExplicitSoldOut">POS <c>SOLD_OUT</c> field.</param>
/// <param name="ThresholdSoldOut">Threshold rule; null when count unknown or provider off.</param>
/// <param name="Resolved">Canonical availability used for listings/cart.</param>
/// <param name="Count">Live POS balance when fetched.</param>
/// <param name="AvailableToSell">Count minus threshold when count is known.</param>
public sealed record InventoryAvailability(
    bool ExplicitSoldOut,
    bool? ThresholdSoldOut,
    bool Resolved,
    int? Count,
    int? AvailableToSell);
