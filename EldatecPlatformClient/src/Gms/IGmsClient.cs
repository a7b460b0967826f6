/*
 * Contract for reading a menu dataset, as a string, and details of menu items.
 */
using Eldatec.Platform.Contracts.Common;
using Eldatec.Platform.Contracts.Gms;

namespace Eldatec.Platform.Client.Gms;

public interface IGmsClient
{
    Task<Result<string>> GetMenuDatasetAsync(string datasetId, string locationId);
    Task<Result<IEnumerable<MenuItemDetails>>> GetMenuItemDetailsAsync(MenuItemsRequest request);
}
