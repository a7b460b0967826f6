/*
 * Connector error keeping its text in a private field. The text round-trips through the "message"
 * key, and a fallback string is used if that key is missing.
 */
namespace Eldatec.Pos.Data.Exceptions;

public partial class OrderPosUnknownException : PosConnectorException
{
    private string _errorMessage;

    public override Dictionary<string, string> GetExceptionData()
    {
        return new() { { "message", _errorMessage } };
    }

    public static new IPosConnectorException CreateFromData(Dictionary<string, string> data)
    {
        return new OrderPosUnknownException(data.TryGetValue("message", out var message) ? message : "Order POS unknown");
    }
}
