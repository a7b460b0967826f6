namespace Eldatec.Platform.Client.Configuration;

/// <summary>
/// Global settings that control the resilience pipeline (retry + circuit breaker + timeouts).
/// Shared by the Platform and Funnel GEM emitters.
/// </summary>
/// <remarks>
/// The client pushes events to the management server with no consumer feedback, so it must
/// self-throttle on a health signal. The circuit breaker opens after a sustained failure rate
/// and fast-fails sends instead of piling them onto irrelevant retries against a broken server.
/// </remarks>
/// <param name="AttemptTimeoutSeconds">Timeout applied to each attempt.</param>
/// <param name="MaxRetryAttempts">Maximum retry attempts per send operation.</param>
/// <param name="RetryDelaySeconds">Initial delay between retries (exponential backoff + jitter).</param>
/// <param name="TotalTimeoutSeconds">Overall timeout covering retries and pipeline overhead.</param>
/// <param name="CircuitBreakerSamplingDurationSeconds">Window over which failure rate is evaluated.</param>
/// <param name="CircuitBreakerFailureRatio">Failure ratio (0-1) at which the circuit opens.</param>
/// <param name="CircuitBreakerMinimumThroughput">Minimum observed requests before the ratio is evaluated.</param>
/// <param name="CircuitBreakerBreakDurationSeconds">How long the circuit stays open before probing.</param>
internal sealed record ResilienceSettings(
	int AttemptTimeoutSeconds = 10,
	int MaxRetryAttempts = 3,
	int RetryDelaySeconds = 1,
	int TotalTimeoutSeconds = 45,
	int CircuitBreakerSamplingDurationSeconds = 60,
	double CircuitBreakerFailureRatio = 0.5,
	int CircuitBreakerMinimumThroughput = 5,
	int CircuitBreakerBreakDurationSeconds = 30);
