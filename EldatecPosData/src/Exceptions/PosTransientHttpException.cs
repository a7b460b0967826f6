/*
 * Connector error carrying an HTTP status code. Both the status and the message are written to the
 * dictionary and read back when the exception is rebuilt.
 */
namespace Eldatec.Pos.Data.Exceptions;

public class PosTransientHttpException : PosConnectorException
{
    public PosTransientHttpException(int httpStatus, string message, Exception? innerException = null) : base(message, innerException)
    {
        HttpStatus = httpStatus;
    }

    public int HttpStatus { get; }

    public override Dictionary<string, string> GetExceptionData()
    {
        return new()
        {
            { "http_status", HttpStatus.ToString() },
            { "message", Message }
        };
    }

    public static new IPosConnectorException CreateFromData(Dictionary<string, string> data)
    {
        var statusExists = data.TryGetValue("http_status", out var statusText);
        // A missing or non-numeric status becomes 0; for example, "503" gives 503 and "abc" gives
        // 0.
        var httpStatus = statusExists && int.TryParse(statusText, out var parsedStatus) ? parsedStatus : 0;

        var messageExists = data.TryGetValue("message", out var text);
        // Without a "message" key, a default text is used in place of the stored message.
        var message = messageExists ? text : "POS temporarily unavailable";

        return new PosTransientHttpException(httpStatus, message);
    }
}
