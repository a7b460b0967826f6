/*
 * Order flow modes, either synchronous or asynchronous.
 */
namespace Eldatec.Pos.Data;

public enum OrderFlowType
{
    SYNC,
    ASYNC,
}
