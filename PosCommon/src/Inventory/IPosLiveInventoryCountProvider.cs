using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Pos.Common.Inventory;

/// <summary>
/// Optional enrichment when <see cref="PosInventorySettings.UsePosInventoryCount"/> is on.
/// Return counts keyed by PosItemId for tracked items only.
/// </summary>
public interface IPosLiveInventoryCountProvider
{
    /// <summary>
    /// Ids absent from the returned map are treated as having no live count, so only their explicit
    /// flag applies.
    /// </summary>
    Task<IReadOnlyDictionary<string, int>> GetLiveCountsAsync(
        IReadOnlyCollection<string> trackedPosItemIds,
        CancellationToken cancellationToken = default);
}
