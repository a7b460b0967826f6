/*
 * Registers each platform service client with the dependency injection container as a typed
 * HttpClient. Each client's base address and x-functions-key header come from entries named
 * "<prefix>.url.api" and "<prefix>.key.api". ECM, GCS, GSH and GAS go through AddTypedHttpClient.
 * GEM, Prinolor, NGE and GMS go through AddResilientHttpClient, which also attaches the standard
 * resilience pipeline built from ResilienceSettings resolved for that prefix. A missing URL or
 * key, or an invalid URL, surfaces as a ProblemDetailsException with status 500 when the factory
 * builds a client.
 */
using System.Net;
using System.Net.Http.Headers;
using Eldatec.Platform.Client.Common;
using Eldatec.Platform.Client.Ecm;
using Eldatec.Platform.Client.Gas;
using Eldatec.Platform.Client.Gcs;
using Eldatec.Platform.Client.Gem;
using Eldatec.Platform.Client.Gms;
using Eldatec.Platform.Client.Prinolor;
using Eldatec.Platform.Client.Gsh;
using Eldatec.Platform.Client.Nge;
using Eldatec.Platform.Core.Common.Extensions;
using Eldatec.Platform.Core.Exceptions;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Http.Resilience;
using Microsoft.Extensions.Logging;
using Polly;

namespace Eldatec.Platform.Client.Configuration;

public static class ConfigurationExtensions
{
    // Resilience defaults for NGE and GMS. These requests wait on a peer function,
    // so a generous timeout is used and retries are disabled.
    static readonly ResilienceSettings DatasetFetchResilienceDefaults = new(
        AttemptTimeoutSeconds: 90, // per attempt
        MaxRetryAttempts: 0,
        RetryDelaySeconds: 2,
        TotalTimeoutSeconds: 360,
        CircuitBreakerSamplingDurationSeconds: 180,
        CircuitBreakerFailureRatio: 0.5,
        CircuitBreakerMinimumThroughput: 5,
        CircuitBreakerBreakDurationSeconds: 30);

    /// <summary>
    /// Each helper returns the collection it was given, so the registrations chain. The URL and key
    /// entries are read only inside the client callbacks, so they are not checked here.
    /// </summary>
    public static IServiceCollection AddPlatformClient(this IServiceCollection services, IConfiguration configuration)
    {
        return services
            .AddEcmClient(configuration)
            .AddGemClient(configuration)
            .AddPrinolorClient(configuration)
            .AddGcsClient(configuration)
            .AddGshClient(configuration)
            .AddNgeClient(configuration)
            .AddGmsClient(configuration)
            .AddGasClient(configuration)
            .AddSingleton<IPlatformClient, PlatformClient>()
            .AddGemEventsBackgroundService(configuration);
    }

    static IServiceCollection AddEcmClient(this IServiceCollection services, IConfiguration configuration)
    {
        return services.AddTypedHttpClient<IEcmClient, EcmClient>(
            ConfigNames.EcmClient_BaseUrl,
            ConfigNames.EcmClient_FunctionKey,
            configuration);
    }

    static IServiceCollection AddGcsClient(this IServiceCollection services, IConfiguration configuration)
    {
        return services.AddTypedHttpClient<IGcsClient, GcsClient>(
            ConfigNames.GcsClient_BaseUrl,
            ConfigNames.GcsClient_FunctionKey,
            configuration);
    }

    static IServiceCollection AddGemClient(this IServiceCollection services, IConfiguration configuration)
    {
        // GEM uses 3-second attempts and no retries. Its breaker needs at least 50 calls within 60
        // seconds, half or more failing, before it rejects calls for 120 seconds.
        return services.AddResilientHttpClient<IGemClient, GemClient>(
            ConfigNames.GemClient_BaseUrl,
            ConfigNames.GemClient_FunctionKey,
            keyPrefix: "gem",
            configuration: configuration,
            perClientDefaults: new ResilienceSettings(
                AttemptTimeoutSeconds: 3,
                MaxRetryAttempts: 0,
                RetryDelaySeconds: 1,
                TotalTimeoutSeconds: 45,
                CircuitBreakerSamplingDurationSeconds: 60,
                CircuitBreakerFailureRatio: 0.5,
                CircuitBreakerMinimumThroughput: 50,
                CircuitBreakerBreakDurationSeconds: 120));
    }

    static IServiceCollection AddPrinolorClient(this IServiceCollection services, IConfiguration configuration)
    {
        // No per-client defaults are passed, so Prinolor's settings depend only on what
        // ResilienceSettingsResolver does with a null default.
        return services.AddResilientHttpClient<IPrinolorClient, PrinolorClient>(
            ConfigNames.PrinolorClient_BaseUrl,
            ConfigNames.PrinolorClient_FunctionKey,
            keyPrefix: "prinolor",
            configuration: configuration);
    }

    static IServiceCollection AddGshClient(this IServiceCollection services, IConfiguration configuration)
    {
        return services.AddTypedHttpClient<IGshClient, GshClient>(
            ConfigNames.GshClient_BaseUrl,
            ConfigNames.GshClient_FunctionKey,
            configuration);
    }

    static IServiceCollection AddNgeClient(this IServiceCollection services, IConfiguration configuration)
    {
        return services.AddResilientHttpClient<INgeClient, NgeClient>(
            ConfigNames.NgeClient_BaseUrl,
            ConfigNames.NgeClient_ApiKey,
            keyPrefix: "nge",
            configuration: configuration,
            perClientDefaults: DatasetFetchResilienceDefaults);
    }

    static IServiceCollection AddGmsClient(this IServiceCollection services, IConfiguration configuration)
    {
        return services.AddResilientHttpClient<IGmsClient, GmsClient>(
            ConfigNames.GmsClient_BaseUrl,
            ConfigNames.GmsClient_ApiKey,
            keyPrefix: "gms",
            configuration: configuration,
            perClientDefaults: DatasetFetchResilienceDefaults);
    }

    static IServiceCollection AddGasClient(this IServiceCollection services, IConfiguration configuration)
    {
        return services.AddTypedHttpClient<IGasClient, GasClient>(
            ConfigNames.GasClient_BaseUrl,
            ConfigNames.GasClient_ApiKey,
            configuration);
    }

    /// <summary>
    /// The configure callback runs each time the factory creates a TImplementation, so the URL and
    /// key are read and validated then, not at registration. No resilience handler or timeout is
    /// set, so HttpClient's default timeout applies.
    /// </summary>
    static IServiceCollection AddTypedHttpClient<TClient, TImplementation>(
        this IServiceCollection services,
        string baseUrlConfigName,
        string functionKeyConfigName,
        IConfiguration configuration)
        where TClient : class
        where TImplementation : class, TClient
    {
        services.AddHttpClient<TClient, TImplementation>(httpClient =>
        {
            // GetOrThrowIfInvalid yields (name, value), and ParseOrThrowIfInvalid turns the value
            // into an absolute Uri; the names are dropped here.
            var (_, baseAddress) = baseUrlConfigName.GetOrThrowIfInvalid(configuration).ParseOrThrowIfInvalid();
            var (_, functionKey) = functionKeyConfigName.GetOrThrowIfInvalid(configuration);
            httpClient.BaseAddress = baseAddress;

            // Clearing first makes the key the only default header, so Add cannot leave a second
            // value beside an earlier one.
            httpClient.DefaultRequestHeaders.Clear();
            httpClient.DefaultRequestHeaders.Add("x-functions-key", functionKey);
        });

        return services;
    }

    static IServiceCollection AddResilientHttpClient<TClient, TImplementation>(
        this IServiceCollection services,
        string baseUrlConfigName,
        string functionKeyConfigName,
        string keyPrefix,
        IConfiguration configuration,
        ResilienceSettings? perClientDefaults = null)
        where TClient : class
        where TImplementation : class, TClient
    {
        // Resolved once at registration and captured by both callbacks below, so every client
        // instance for this prefix shares these values.
        var settings = ResilienceSettingsResolver.Resolve(configuration, keyPrefix, perClientDefaults);

        services.AddHttpClient<TClient, TImplementation>(httpClient =>
        {
            var (_, baseAddress) = baseUrlConfigName.GetOrThrowIfInvalid(configuration).ParseOrThrowIfInvalid();
            var (_, apiKey) = functionKeyConfigName.GetOrThrowIfInvalid(configuration);
            httpClient.BaseAddress = baseAddress;
            // Matches the pipeline's TotalRequestTimeout. A smaller HttpClient.Timeout would end a
            // call, since it wraps the handler pipeline, before retries could use their budget.
            httpClient.Timeout = TimeSpan.FromSeconds(settings.TotalTimeoutSeconds);

            httpClient.DefaultRequestHeaders.Clear();
            httpClient.DefaultRequestHeaders.Add("x-functions-key", apiKey);
        }).AddStandardResilienceHandler(options =>
        {
            options.AttemptTimeout = new HttpTimeoutStrategyOptions
            {
                Timeout = TimeSpan.FromSeconds(settings.AttemptTimeoutSeconds)
            };

            // Exponential backoff: wait RetryDelaySeconds before the first retry, then
            // double (up to the resilience default cap) for each subsequent retry, with
            // jitter so a fleet of function apps retrying after a shared outage don't
            // all hammer the peer in lockstep. Total worst-case budget is bounded by
            // TotalTimeoutSeconds below.
            options.Retry = new HttpRetryStrategyOptions
            {
                MaxRetryAttempts = Math.Max(1, settings.MaxRetryAttempts),
                Delay = TimeSpan.FromSeconds(settings.RetryDelaySeconds),
                BackoffType = DelayBackoffType.Exponential,
                UseJitter = true
            };

            // The Math.Max above keeps MaxRetryAttempts at one or more even when zero or less is
            // configured. This predicate is what turns retries off, by marking no outcome as
            // retryable, so exactly one attempt is made.
            if (settings.MaxRetryAttempts <= 0)
            {
                // Disable retries entirely when configured to zero.
                options.Retry.ShouldHandle = static _ => PredicateResult.False();
            }

            // Opens when, within SamplingDuration, at least MinimumThroughput calls ran and the
            // failed share reached FailureRatio. With the NGE/GMS defaults, 5 calls in 180 seconds
            // with 3 failures give 0.6 ≥ 0.5, so calls are rejected for 30 seconds.
            options.CircuitBreaker = new HttpCircuitBreakerStrategyOptions
            {
                SamplingDuration = TimeSpan.FromSeconds(settings.CircuitBreakerSamplingDurationSeconds),
                FailureRatio = settings.CircuitBreakerFailureRatio,
                MinimumThroughput = settings.CircuitBreakerMinimumThroughput,
                BreakDuration = TimeSpan.FromSeconds(settings.CircuitBreakerBreakDurationSeconds)
            };

            // Caps the whole call, including all attempts and retry delays. With retries off it
            // matters only when it is shorter than the attempt timeout.
            options.TotalRequestTimeout = new HttpTimeoutStrategyOptions
            {
                Timeout = TimeSpan.FromSeconds(settings.TotalTimeoutSeconds)
            };
        });

        return services;
    }

    /// <summary>
    /// GetStringValue turns an absent key into an empty string, so this check reports both an
    /// absent and an empty entry, naming the key.
    /// </summary>
    internal static (string, string) GetOrThrowIfInvalid(this string configName, IConfiguration configuration)
    {
        var configValue = configuration.GetStringValue(configName);

        if (configValue.IsNullOrEmpty())
        {
            throw new ProblemDetailsException(
                $"Configuration error detected. " +
                $"The value for configuration entry '{configName}' has not been set. " +
                $"Please check your application settings file, or the Azure App Configuration resource.",
                HttpStatusCode.InternalServerError);
        }

        return (configName, configValue);
    }

    /// <summary>
    /// new Uri rejects relative or malformed text, such as "example/api" with no scheme. The
    /// exception is rethrown as a 500 ProblemDetailsException carrying the entry name, the raw
    /// value and the parser's message.
    /// </summary>
    static (string, Uri) ParseOrThrowIfInvalid(this (string, string) input)
    {
        try
        {
            return (input.Item1, new Uri(input.Item2));
        }
        catch (Exception ex)
        {
            throw new ProblemDetailsException(
                $"Invalid url for configuration entry '{input.Item1}'. " +
                $"Problem value: {input.Item2}. " +
                $"Please check your application settings file, or the Azure App Configuration resource. {ex.Message}",
                HttpStatusCode.InternalServerError);
        }
    }

    /// <summary>
    /// An empty configured value is returned as is; only an absent key yields defaultValue.
    /// </summary>
    public static string GetStringValue(this IConfiguration configuration, string configName, string defaultValue = "")
    {
        return configuration[configName] ?? defaultValue;
    }

    /// <summary>
    /// Returns defaultValue when configuration is null, the key is absent or the text is not an
    /// integer. For example, "2.5" gives 0 with the default argument.
    /// </summary>
    public static int GetIntValue(this IConfiguration configuration, string configName, int defaultValue = 0)
    {
        return int.TryParse(configuration?[configName], out var value) ? value : defaultValue;
    }

    /// <summary>
    /// double.TryParse here uses the current culture's number format.
    /// </summary>
    public static double GetDoubleValue(this IConfiguration configuration, string configName, double defaultValue = 0)
    {
        return double.TryParse(configuration?[configName], out var value) ? value : defaultValue;
    }
}

/// <summary>
/// Client keys take the form "&lt;service&gt;.&lt;suffix&gt;", so WithPrefix("gem", "url.api")
/// gives "gem.url.api". The nested classes hold fixed key strings.
/// </summary>
internal static class ConfigNames
{
    public static readonly string EcmClient_BaseUrl = WithPrefix("ecm", "url.api");
    public static readonly string EcmClient_FunctionKey = WithPrefix("ecm", "key.api");

    public static readonly string PrinolorClient_BaseUrl = WithPrefix("prinolor", "url.api");
    public static readonly string PrinolorClient_FunctionKey = WithPrefix("prinolor", "key.api");

    public static readonly string GemClient_BaseUrl = WithPrefix("gem", "url.api");
    public static readonly string GemClient_FunctionKey = WithPrefix("gem", "key.api");

    public static readonly string GcsClient_BaseUrl = WithPrefix("gcs", "url.api");
    public static readonly string GcsClient_FunctionKey = WithPrefix("gcs", "key.api");

    public static readonly string GshClient_BaseUrl = WithPrefix("gsh", "url.api");
    public static readonly string GshClient_FunctionKey = WithPrefix("gsh", "key.api");

    public static readonly string NgeClient_BaseUrl = WithPrefix("nge", "url.api");
    public static readonly string NgeClient_ApiKey = WithPrefix("nge", "key.api");

    public static readonly string GmsClient_BaseUrl = WithPrefix("gms", "url.api");
    public static readonly string GmsClient_ApiKey = WithPrefix("gms", "key.api");

    public static readonly string GtsClient_BaseUrl = WithPrefix("gts", "url.api");
    public static readonly string GtsClient_FunctionKey = WithPrefix("gts", "key.api");

    public static readonly string GasClient_BaseUrl = WithPrefix("gas", "url.api");
    public static readonly string GasClient_ApiKey = WithPrefix("gas", "key.api");

    internal static string WithPrefix(string prefix, string key) => $"{prefix}.{key}";

    internal static class Resilience
    {
        public const string TimeoutSeconds = "resilience.timeoutSeconds";
        public const string MaxRetryAttempts = "resilience.maxRetryAttempts";
        public const string RetryDelaySeconds = "resilience.retryDelaySeconds";
        public const string TotalTimeoutSeconds = "resilience.totalTimeoutSeconds";
    }

    internal static class CircuitBreaker
    {
        public const string SamplingDurationSeconds = "circuitBreaker.samplingDurationSeconds";
        public const string FailureRatio = "circuitBreaker.failureRatio";
        public const string MinimumThroughput = "circuitBreaker.minimumThroughput";
        public const string BreakDurationSeconds = "circuitBreaker.breakDurationSeconds";
    }

    internal static class GemEmission
    {
        public const string QueueCapacity = "gem.emission.queueCapacity";
        public const string DrainWorkerCount = "gem.emission.drainWorkerCount";
        public const string MaxRetryAttempts = "gem.emission.maxRetryAttempts";
        public const string RetryDelayMs = "gem.emission.retryDelayMs";
        public const string TelemetryIntervalSeconds = "gem.emission.telemetryIntervalSeconds";
        public const string SlowSendWarningMs = "gem.emission.slowSendWarningMs";
    }
}
