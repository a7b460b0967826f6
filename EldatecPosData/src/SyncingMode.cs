/*
 * Syncing modes: one after another, or in parallel.
 */
namespace Eldatec.Pos.Data;

public enum SyncingMode
{
    Sequential,
    Parallel,
}
