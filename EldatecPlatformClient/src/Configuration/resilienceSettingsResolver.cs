using Microsoft.Extensions.Configuration;

namespace Eldatec.Platform.Client.Configuration;

/// <summary>
/// Resolves resilience settings from configuration, coalescing with sensible defaults so the
/// client functions without any configuration being supplied. An optional per-client default
/// is used when the corresponding global setting is absent.
/// </summary>
internal static class ResilienceSettingsResolver {
	/// <summary>
	/// Resolves the settings for a given key prefix.
	/// </summary>
	/// <param name="configuration">Configuration source; may be <see langword="null"/> to use defaults only.</param>
	/// <param name="keyPrefix">Client key prefix (e.g. <c>Platform:</c> or <c>Funnel:</c>).</param>
	/// <param name="perClientDefaults">Optional per-client defaults used when a global setting is absent.</param>
	public static ResilienceSettings Resolve(IConfiguration? configuration, string keyPrefix, ResilienceSettings? perClientDefaults = null) {
		// Per-client defaults replace the built-in defaults as a whole record, so any setting
		// missing from configuration takes its value from that record and never mixes in the
		// built-in one.
		var baseDefaults = perClientDefaults ?? new ResilienceSettings();

		// Every key is looked up under the client's prefix, so the Platform and Funnel clients
		// resolve independently; a null configuration yields the base defaults field by field.
		return new ResilienceSettings(
			AttemptTimeoutSeconds: configuration.GetIntValue(ConfigNames.WithPrefix(keyPrefix, "resilience.timeoutSeconds"), baseDefaults.AttemptTimeoutSeconds),
			MaxRetryAttempts: configuration.GetIntValue(ConfigNames.WithPrefix(keyPrefix, "resilience.maxRetryAttempts"), baseDefaults.MaxRetryAttempts),
			RetryDelaySeconds: configuration.GetIntValue(ConfigNames.WithPrefix(keyPrefix, "resilience.retryDelaySeconds"), baseDefaults.RetryDelaySeconds),
			TotalTimeoutSeconds: configuration.GetIntValue(ConfigNames.WithPrefix(keyPrefix, "resilience.totalTimeoutSeconds"), baseDefaults.TotalTimeoutSeconds),
			CircuitBreakerSamplingDurationSeconds: configuration.GetIntValue(ConfigNames.WithPrefix(keyPrefix, "circuitBreaker.samplingDurationSeconds"), baseDefaults.CircuitBreakerSamplingDurationSeconds),
			CircuitBreakerFailureRatio: configuration.GetDoubleValue(ConfigNames.WithPrefix(keyPrefix, "circuitBreaker.failureRatio"), baseDefaults.CircuitBreakerFailureRatio),
			CircuitBreakerMinimumThroughput: configuration.GetIntValue(ConfigNames.WithPrefix(keyPrefix, "circuitBreaker.minimumThroughput"), baseDefaults.CircuitBreakerMinimumThroughput),
			CircuitBreakerBreakDurationSeconds: configuration.GetIntValue(ConfigNames.WithPrefix(keyPrefix, "circuitBreaker.breakDurationSeconds"), baseDefaults.CircuitBreakerBreakDurationSeconds));
	}
}
