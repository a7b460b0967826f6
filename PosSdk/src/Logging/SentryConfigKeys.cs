/*
 * Holds the configuration key names for Sentry settings, plus the 0.2 sample rate used when that
 * key is absent.
 */
namespace Pos.Sdk.Logging;

public static class SentryConfigKeys
{
    public const string Enabled = "pos.sentry.enabled";
    public const string Dsn = "pos.sentry.dsn";
    public const string TracesSampleRate = "pos.sentry.tracessamplerate";

    public const double DefaultTracesSampleRate = 0.2;
}
