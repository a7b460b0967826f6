/*
 * Abstract base for connector errors that serialize to a string dictionary. Its static
 * CreateFromData always throws, so rebuilding must call a subclass's own hiding version.
 */
namespace Eldatec.Pos.Data.Exceptions;

public abstract class PosConnectorException : Exception, IPosConnectorException
{
    public abstract Dictionary<string, string> GetExceptionData();

    public PosConnectorException(string message, Exception? innerException = null) : base(message, innerException) { }

    public static IPosConnectorException CreateFromData(Dictionary<string, string> data)
    {
        throw new NotImplementedException();
    }
}
