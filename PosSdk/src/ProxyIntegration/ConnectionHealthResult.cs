/*
 * A health check outcome; the private setters mean values come only from the two factories, and
 * Message stays null for a healthy result.
 */
namespace Pos.Sdk.ProxyIntegration;

public class ConnectionHealthResult
{
    public HealthStatus HealthStatus { get; private set; }
    public string? Message { get; private set; }

    public static ConnectionHealthResult HealthyResult() => new() { HealthStatus = HealthStatus.Healthy };
    public static ConnectionHealthResult UnHealthyResult(string message) => new() { HealthStatus = HealthStatus.UnHealthy, Message = message };
}
