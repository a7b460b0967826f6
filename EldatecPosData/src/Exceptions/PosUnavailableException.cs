/*
 * Connector error with only a message. It stores no data and always rebuilds with a fixed message.
 */
namespace Eldatec.Pos.Data.Exceptions;

public class PosUnavailableException : PosConnectorException, IPosConnectorException
{
    public PosUnavailableException(string message, Exception? innerException = null) : base(message, innerException) { }

    public override Dictionary<string, string> GetExceptionData()
    {
        return [];
    }

    public static new IPosConnectorException CreateFromData(Dictionary<string, string> data)
    {
        return new PosUnavailableException("POS unavailable");
    }
}
