/*
 * Registers three named HttpClients and three singleton POS service clients, all built from one
 * settings object. The config and snapshots HttpClients get the standard resilience pipeline,
 * tuned by ApplyResilience from settings.Resilience. The orders HttpClient gets none, so this
 * pipeline never retries or circuit-breaks order calls. Each client factory resolves
 * IHttpClientFactory, creates its named HttpClient and passes the matching URL and the shared
 * function key.
 */
using System.Net.Http;
using Eldatec.Pos.Service.Client;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;

namespace Eldatec.Pos.Client.DependencyInjection;

public static class PosServiceClientsServiceCollectionExtensions
{
    /// <summary>
    /// These names tie each AddHttpClient registration to the CreateClient call in its factory;
    /// renaming only one side would hand out a client without its configured handlers.
    /// </summary>
    internal const string PosServiceConfigHttpClient = "PosServiceConfig";
    internal const string PosServiceOrdersHttpClient = "PosServiceOrders";
    internal const string PosServiceSnapshotsHttpClient = "PosServiceSnapshots";

    public static IServiceCollection AddPosServiceClients(
        this IServiceCollection services,
        PosServiceClientsSettings settings)
    {
        var resilience = settings.Resilience;

        services.AddHttpClient(PosServiceConfigHttpClient)
            .AddStandardResilienceHandler(options => ApplyResilience(options, resilience));

        // No resilience handler here, so order requests get a single attempt with none of this
        // pipeline's retries, timeouts or circuit breaker.
        services.AddHttpClient(PosServiceOrdersHttpClient);

        services.AddHttpClient(PosServiceSnapshotsHttpClient)
            .AddStandardResilienceHandler(options => ApplyResilience(options, resilience));

        // TryAdd keeps any client already registered for this interface, so callers can register
        // their own first; settings is captured and read when the singleton is first resolved.
        services.TryAddSingleton<IPosServiceConfigClient>(sp =>
        {
            var factory = sp.GetRequiredService<IHttpClientFactory>();
            return new PosServiceConfigClient(
                settings.PosServiceConfigClientUrl,
                factory.CreateClient(PosServiceConfigHttpClient),
                settings.FunctionKey);
        });

        services.TryAddSingleton<IPosServiceOrdersClient>(sp =>
        {
            var factory = sp.GetRequiredService<IHttpClientFactory>();
            return new PosServiceOrdersClient(
                settings.PosServiceOrdersClientUrl,
                factory.CreateClient(PosServiceOrdersHttpClient),
                settings.FunctionKey);
        });

        services.TryAddSingleton<IPosServiceSnapshotsClient>(sp =>
        {
            var factory = sp.GetRequiredService<IHttpClientFactory>();
            return new PosServiceSnapshotsClient(
                settings.PosServiceSnapshotsClientUrl,
                factory.CreateClient(PosServiceSnapshotsHttpClient),
                settings.FunctionKey);
        });

        return services;
    }

    /// <summary>
    /// Exponential backoff with jitter: with RetryDelay of 2 s, successive retries wait about 2, 4
    /// and 8 s, each randomized.
    /// </summary>
    private static void ApplyResilience(
        Microsoft.Extensions.Http.Resilience.HttpStandardResilienceOptions options,
        PosServiceResilienceSettings r)
    {
        options.AttemptTimeout.Timeout = r.AttemptTimeout;
        options.TotalRequestTimeout.Timeout = r.TotalRequestTimeout;
        options.Retry.MaxRetryAttempts = r.MaxRetryAttempts;
        options.Retry.Delay = r.RetryDelay;
        options.Retry.BackoffType = Polly.DelayBackoffType.Exponential;
        options.Retry.UseJitter = true;
        options.CircuitBreaker.SamplingDuration = r.CircuitBreakerSamplingDuration;
        options.CircuitBreaker.BreakDuration = r.CircuitBreakerBreakDuration;
        options.CircuitBreaker.FailureRatio = r.CircuitBreakerFailureRatio;
        options.CircuitBreaker.MinimumThroughput = r.CircuitBreakerMinimumThroughput;
    }
}
