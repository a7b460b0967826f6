/*
 * Carries a message and its severity to LogAdded subscribers; both values can be set only by the
 * constructor.
 */
namespace IntegrationProxy.Core.Services;

public class NotificationLog
{
    public NotificationLog(string message, string severity)
    {
        this.Message = message;
        this.Severity = severity;
    }

    public string Message { get; private set; }

    public string Severity { get; private set; }
}
