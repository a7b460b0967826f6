namespace Pos.Sdk.PosIntegration;

/// <summary>
/// Integration settings that switch the periodic inventory (sold-out) check on and tune it.
/// </summary>
public interface IInventoryCheckConfiguration
{
    bool EnableInventoryCheck { get; set; }
    int? InventoryCheckIntervalMinutes { get; set; }
    int? InventoryCheckThreshold { get; set; }
}
