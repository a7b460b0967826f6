namespace Pos.Common.Inventory;

/// <summary>
/// A cart line that exceeds live POS inventory.
/// </summary>
public sealed record InventoryBreach(
    string PosItemId,
    int Requested,
    int Count,
    int AvailableToSell,
    InventoryBreachKind Kind);
