/*
 * Connector error that carries only its message. It flattens to an empty dictionary, and
 * rebuilding ignores the data and uses a fixed message.
 */
namespace Eldatec.Pos.Data.Exceptions;

public class InsufficientMenuItemsException : PosConnectorException
{
    public InsufficientMenuItemsException(string message, Exception? innerException = null) : base(message, innerException)
    {
    }

    public override Dictionary<string, string> GetExceptionData()
    {
        return [];
    }

    public static new IPosConnectorException CreateFromData(Dictionary<string, string> data)
    {
        return new InsufficientMenuItemsException("Insufficient menu items");
    }
}
