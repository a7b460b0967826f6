/*
 * Contract for errors that flatten to a string dictionary and are rebuilt from one by a static
 * factory.
 */
namespace Eldatec.Pos.Data.Exceptions;

public interface IPosConnectorException
{
    public string Message { get; }
    public Dictionary<string, string> GetExceptionData();
    static abstract IPosConnectorException CreateFromData(Dictionary<string, string> data);
}
