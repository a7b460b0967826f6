// Stands in for the Sentry.Serilog package (not served here): the WriteTo.Sentry(...) sink, with
// only the members Pos.Sdk calls. Log events are handed to the served Sentry SDK.
using Sentry.Serilog;
using Serilog.Configuration;
using Serilog.Core;
using Serilog.Events;

namespace Sentry.Serilog
{
    public class SentrySerilogOptions : SentryOptions
    {
        /// <summary>When true the sink starts the Sentry SDK itself with these options.</summary>
        public bool InitializeSdk { get; set; } = true;
        public LogEventLevel MinimumEventLevel { get; set; } = LogEventLevel.Error;
        public LogEventLevel MinimumBreadcrumbLevel { get; set; } = LogEventLevel.Information;
    }

    /// <summary>
    /// Sends events at or above MinimumEventLevel to Sentry and keeps lower ones as breadcrumbs.
    /// </summary>
    internal sealed class SentrySink : ILogEventSink, IDisposable
    {
        private readonly SentrySerilogOptions options;
        private readonly IDisposable sdk;

        public SentrySink(SentrySerilogOptions options)
        {
            this.options = options;
            sdk = options.InitializeSdk ? SentrySdk.Init(options) : null;
        }

        public void Emit(LogEvent logEvent)
        {
            var message = logEvent.RenderMessage();
            var category = logEvent.Properties.TryGetValue("SourceContext", out var context) ? (context as ScalarValue)?.Value?.ToString() : null;
            if (logEvent.Level >= options.MinimumEventLevel)
            {
                SentrySdk.CaptureEvent(new SentryEvent(logEvent.Exception)
                {
                    Message = message,
                    Logger = category,
                    Level = logEvent.Level == LogEventLevel.Fatal ? SentryLevel.Fatal : logEvent.Level == LogEventLevel.Error ? SentryLevel.Error : logEvent.Level == LogEventLevel.Warning ? SentryLevel.Warning : SentryLevel.Info
                });
            }
            else if (logEvent.Level >= options.MinimumBreadcrumbLevel)
            {
                SentrySdk.AddBreadcrumb(message, category, level: logEvent.Level == LogEventLevel.Warning ? BreadcrumbLevel.Warning : logEvent.Level <= LogEventLevel.Debug ? BreadcrumbLevel.Debug : BreadcrumbLevel.Info);
            }
        }

        public void Dispose() => sdk?.Dispose();
    }
}

namespace Serilog
{
    public static class SentrySinkExtensions
    {
        public static LoggerConfiguration Sentry(this LoggerSinkConfiguration loggerConfiguration, Action<SentrySerilogOptions> configureOptions)
        {
            var options = new SentrySerilogOptions();
            configureOptions?.Invoke(options);
            return loggerConfiguration.Sink(new SentrySink(options));
        }
    }
}
