/*
 * Turns a string dictionary and an exception type name back into a connector exception. It picks
 * the matching subclass and calls that subclass's static CreateFromData by name, which bypasses
 * the base version that throws.
 */
namespace Eldatec.Pos.Data.Exceptions;

public static class PosConnectorExceptionFactory
{
    /// <summary>
    /// Extension on the data dictionary that returns the exception without throwing it. For
    /// example, the type "ItemSoldOutException" with item_id "a,b" yields an exception with two
    /// item IDs.
    /// </summary>
    public static IPosConnectorException? CreateExceptionFromData(this Dictionary<string, string> data, string exceptionType)
    {
        data.TryGetValue("message", out string errorMessage);

        // Keys match nameof of each class, so renaming a class breaks lookups of data serialized
        // earlier. Unknown names give null.
        return exceptionType switch
        {
            nameof(OrderPosUnknownException) => OrderPosUnknownException.CreateFromData(data),
            nameof(NotAcceptingOrdersException) => NotAcceptingOrdersException.CreateFromData(data),
            nameof(InsufficientMenuItemsException) => InsufficientMenuItemsException.CreateFromData(data),
            nameof(PosUnavailableException) => PosUnavailableException.CreateFromData(data),
            nameof(ItemSoldOutException) => ItemSoldOutException.CreateFromData(data),
            nameof(OrderPosPassthroughException) => OrderPosPassthroughException.CreateFromData(data),
            nameof(PosTransientHttpException) => PosTransientHttpException.CreateFromData(data),
            nameof(ConnectorTimeoutException) => ConnectorTimeoutException.CreateFromData(data),
            _ => null
        };
    }
}
