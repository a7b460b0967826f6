/*
 * Checks the order in which each platform client's standard HTTP resilience options are resolved:
 * configuration keys under "{client}.", then values set for that client, then the library
 * defaults.
 */
using Eldatec.Platform.Client.Configuration;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Http.Resilience;
using Microsoft.Extensions.Options;

namespace PlatformTests;

public class ResilienceSettingsTests
{
    [Fact]
    public void Settings_come_from_configuration_then_per_client_then_built_in_defaults()
    {
        var configuration = new ConfigurationBuilder().AddInMemoryCollection(new Dictionary<string, string?>
        {
            ["gem.resilience.timeoutSeconds"] = "7",
            ["gem.resilience.totalTimeoutSeconds"] = "20",
            ["gem.circuitBreaker.failureRatio"] = "0.25",
            ["nge.resilience.timeoutSeconds"] = "not a number"
        }).Build();
        var provider = new ServiceCollection().AddLogging().AddPlatformClient(configuration).BuildServiceProvider();
        var options = provider.GetRequiredService<IOptionsMonitor<HttpStandardResilienceOptions>>();

        // Options are read by name, using the "{interface}-standard" pattern.
        var gem = options.Get("IGemClient-standard");
        Assert.Equal(TimeSpan.FromSeconds(7), gem.AttemptTimeout.Timeout);
        Assert.Equal(TimeSpan.FromSeconds(20), gem.TotalRequestTimeout.Timeout);
        Assert.Equal(0.25, gem.CircuitBreaker.FailureRatio);
        // MinimumThroughput is not configured, so 50 comes from the defaults, even though other
        // circuit breaker keys are set.
        Assert.Equal(50, gem.CircuitBreaker.MinimumThroughput);

        var nge = options.Get("INgeClient-standard");
        Assert.Equal(TimeSpan.FromSeconds(90), nge.AttemptTimeout.Timeout);
        Assert.Equal(TimeSpan.FromSeconds(360), nge.TotalRequestTimeout.Timeout);

        // Nothing is configured for Prinolor, so both values are that client's own defaults.
        var prinolor = options.Get("IPrinolorClient-standard");
        Assert.Equal(TimeSpan.FromSeconds(45), prinolor.TotalRequestTimeout.Timeout);
        Assert.Equal(TimeSpan.FromSeconds(30), prinolor.CircuitBreaker.BreakDuration);
    }
}
