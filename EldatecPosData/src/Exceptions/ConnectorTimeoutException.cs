/*
 * Timeout error that records the exceeded limit in milliseconds, which may be unknown. It
 * round-trips through a string dictionary under a single key.
 */
namespace Eldatec.Pos.Data.Exceptions;

public class ConnectorTimeoutException : PosConnectorException
{
    public ConnectorTimeoutException(string message, int? timeoutExceededInMilliseconds = default, Exception? innerException = null) : base(message, innerException)
    {
        TimeoutExceededInMilliseconds = timeoutExceededInMilliseconds;
    }

    public int? TimeoutExceededInMilliseconds { get; set; }

    public override Dictionary<string, string> GetExceptionData()
    {
        return new()
        {
            { "timeout_exceeded_in_milliseconds", TimeoutExceededInMilliseconds.ToString()! }
        };
    }

    public static new IPosConnectorException CreateFromData(Dictionary<string, string> data)
    {
        var timeoutExists = data.TryGetValue("timeout_exceeded_in_milliseconds", out var timeoutString);
        // A missing key or a non-integer value gives null; for example, "5000" yields 5000 and
        // "abc" yields null.
        int? timeoutExceededInMilliseconds = timeoutExists && int.TryParse(timeoutString, out var parsedTimeout) ? parsedTimeout : null;

        // The message is not stored in the data, so the rebuilt exception always uses this fixed
        // text.
        return new ConnectorTimeoutException("Connector timeout", timeoutExceededInMilliseconds);
    }
}
