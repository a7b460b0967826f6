namespace Eldatec.Pos.Client.DependencyInjection;

/// <summary>
/// Values for the standard resilience pipeline of the config and snapshot clients; the defaults
/// are those of Microsoft.Extensions.Http.Resilience.
/// </summary>
public record PosServiceResilienceSettings
{
    public TimeSpan AttemptTimeout { get; init; } = TimeSpan.FromSeconds(10);
    public TimeSpan TotalRequestTimeout { get; init; } = TimeSpan.FromSeconds(30);
    public int MaxRetryAttempts { get; init; } = 3;
    public TimeSpan RetryDelay { get; init; } = TimeSpan.FromSeconds(2);
    public TimeSpan CircuitBreakerSamplingDuration { get; init; } = TimeSpan.FromSeconds(30);
    public TimeSpan CircuitBreakerBreakDuration { get; init; } = TimeSpan.FromSeconds(5);
    public double CircuitBreakerFailureRatio { get; init; } = 0.1;
    public int CircuitBreakerMinimumThroughput { get; init; } = 100;
}
