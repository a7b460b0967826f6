namespace Pos.Common.Inventory;

/// <summary>
/// Categorises a cart line that fails stock validation in EvaluateCart.
/// </summary>
public enum InventoryBreachKind
{
    /// <summary>Already at or below threshold — remove from cart.</summary>
    Depleted,

    /// <summary>Requested quantity exceeds <see cref="InventorySoldOutResolver.AvailableToSell"/>.</summary>
    Partial
}
