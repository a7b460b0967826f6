/*
 * Builds GEM emission settings from configuration. Each "gem.emission." key is read as an integer,
 * falling back to the record default when absent or unparsable, and raised to a minimum with a
 * warning when it is too low. A null configuration yields the defaults.
 */
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;

namespace Eldatec.Platform.Client.Configuration;

public sealed record GemEmissionSettings(
    int QueueCapacity = 10000,
    int DrainWorkerCount = 16,
    int MaxRetryAttempts = 3,
    int RetryDelayMs = 500,
    int TelemetryIntervalSeconds = 30,
    int SlowSendWarningMs = 5000);

internal static class GemEmissionSettingsResolver
{
    public static GemEmissionSettings Resolve(IConfiguration? configuration, ILogger? logger = null)
    {
        var defaults = new GemEmissionSettings();

        if (configuration is null)
        {
            return defaults;
        }

        // Queue capacity, worker count and telemetry interval must be at least 1; retry count,
        // retry delay and slow-send threshold may be 0.
        return new GemEmissionSettings(
            ResolveClamped(configuration, ConfigNames.GemEmission.QueueCapacity, defaults.QueueCapacity, min: 1, logger),
            ResolveClamped(configuration, ConfigNames.GemEmission.DrainWorkerCount, defaults.DrainWorkerCount, min: 1, logger),
            ResolveClamped(configuration, ConfigNames.GemEmission.MaxRetryAttempts, defaults.MaxRetryAttempts, min: 0, logger),
            ResolveClamped(configuration, ConfigNames.GemEmission.RetryDelayMs, defaults.RetryDelayMs, min: 0, logger),
            ResolveClamped(configuration, ConfigNames.GemEmission.TelemetryIntervalSeconds, defaults.TelemetryIntervalSeconds, min: 1, logger),
            ResolveClamped(configuration, ConfigNames.GemEmission.SlowSendWarningMs, defaults.SlowSendWarningMs, min: 0, logger));
    }

    /// <summary>
    /// Only a lower bound is enforced. For example, drainWorkerCount -4 logs and returns 1, while
    /// "abc" silently returns the fallback 16.
    /// </summary>
    static int ResolveClamped(IConfiguration configuration, string key, int fallback, int min, ILogger? logger)
    {
        var value = configuration.GetIntValue(key, fallback);

        if (value < min)
        {
            logger?.LogWarning(
                "GEM emission setting '{Key}'={Value} is below the minimum {Min}; coercing to {Min}.",
                key, value, min, min);

            return min;
        }

        return value;
    }
}
