using IntegrationProxy.Core.Services;
using Serilog.Configuration;
using Serilog.Core;
using Serilog.Events;

namespace Serilog
{
    /// <summary>
    /// Hands every log event to NotificationService, which the hub bridge forwards to the dashboard.
    /// </summary>
    public class SerilogHubSink(NotificationService notificationService) : ILogEventSink
    {
        public void Emit(LogEvent logEvent) =>
            notificationService.AddLog(new NotificationLog(logEvent.RenderMessage(), logEvent.Level.ToString()));
    }

    public static class SerilogHubSinkExtensions
    {
        public static LoggerConfiguration SerilogHubSink(this LoggerSinkConfiguration sinkConfiguration, NotificationService notificationService) =>
            sinkConfiguration.Sink(new SerilogHubSink(notificationService));
    }
}
