/*
 * Wires the POS SDK into an ASP.NET Core host in two phases. UsePosSdk, which calls
 * AddPlatformClient, registers Sentry, Serilog, gRPC with JSON transcoding, HTTP clients and
 * blob-backed services on the builder. ConfigurePosSdk then runs on the built app to set up
 * middleware, map the gRPC integration services, and add a root text endpoint, a version endpoint
 * and Swagger. UsePosWebhook is a separate step that reads Service Bus settings and registers the
 * webhook service. The webhook API client and blob storage singletons are built by factories that
 * check their settings only when first resolved, so a missing key throws then rather than during
 * startup.
 */
using Azure.Storage.Blobs;
using Azure.Storage.Blobs.Models;
using Grpc.AspNetCore.Server;
using Eldatec.Pos.Client.DependencyInjection;
using Eldatec.Pos.Data;
using Eldatec.Pos.Service.Client;
using Eldatec.Pos.Service.Client.Models;
using Eldatec.Platform.Client.Configuration;
using Eldatec.Platform.Core.Common.Extensions;
using Microsoft.ApplicationInsights;
using Microsoft.ApplicationInsights.Extensibility;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Caching.Memory;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Configuration.AzureAppConfiguration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Microsoft.OpenApi.Models;
using Newtonsoft.Json;
using Pos.Interface.Exceptions;
using Pos.Interface.GEM;
using Pos.Interface.Models;
using Pos.Interface.Services.Notification.PosEvent;
using Pos.Sdk;
using Pos.Sdk.Exceptions;
using Pos.Sdk.Logging;
using Pos.Sdk.PosIntegration;
using Pos.Sdk.Protos;
using Pos.Sdk.Services;
using Pos.Sdk.Shared;
using Sentry;
using Serilog;
using System;
using System.Diagnostics;
using System.Linq;
using System.Net.Http;
using System.Reflection;

namespace Microsoft.Extensions.DependencyInjection;

public static class PosSdkDI
{
    /// <summary>
    /// Used as both the send and receive limit for gRPC messages: 20 * 1024 * 1024 = 20,971,520
    /// bytes.
    /// </summary>
    private const int MaxGrpcMessageBytes = 20 * 1024 * 1024; // 20 MB

    /// <summary>
    /// Runs on the built app after UsePosSdk, because the Serilog, gRPC, transcoding and Swagger
    /// services it relies on are registered there; the developer exception page is added only in
    /// the Development environment.
    /// </summary>
    public static void ConfigurePosSdk(this WebApplication app, IWebHostEnvironment env)
    {
        if (env.IsDevelopment())
        {
            app.UseDeveloperExceptionPage();
        }

        // Request logging is added before gRPC-Web and the endpoint mappings so that the requests
        // they handle pass through it and get logged.
        app.UseSerilogRequestLogging();
        // DefaultEnabled = true turns on gRPC-Web for every mapped gRPC service without marking
        // each endpoint, so the four services below accept gRPC-Web calls.
        app.UseGrpcWeb(new GrpcWebOptions { DefaultEnabled = true });
        app.MapGrpcService<MenuPosIntegration>();
        app.MapGrpcService<OrderPosIntegration>();
        app.MapGrpcService<PosOAuthService>();
        app.MapGrpcService<OnlineOrderPosIntegration>();

        app.MapGet("/", async context =>
        {
            await context.Response.WriteAsync("Communication with gRPC endpoints must be made through a gRPC client. To learn how to create a client, visit: https://go.microsoft.com/fwlink/?linkid=2086909");
        });

        // Each version string comes through a null-conditional chain, so it is null rather than an
        // exception when the entry assembly or its informational version attribute is missing.
        app.MapGet("/version", () => new VersionResponse(Assembly.GetEntryAssembly()?.GetName()?.Version?.ToString(), Assembly.GetEntryAssembly()?.GetCustomAttribute<AssemblyInformationalVersionAttribute>()?.InformationalVersion));

        // The Swagger UI points at the v1 document that AddSwaggerGen declares in UsePosSdk;
        // together with AddGrpcSwagger, it describes the HTTP/JSON-transcoded gRPC methods.
        app.UseSwagger();
        app.UseSwaggerUI(c =>
        {
            c.SwaggerEndpoint("/swagger/v1/swagger.json", "My API V1");
        });
    }

    /// <summary>
    /// Must run before the app is built; posLogFolder is passed straight to the default logger
    /// setup, and the returned builder allows chaining with UsePosWebhook.
    /// </summary>
    public static WebApplicationBuilder UsePosSdk(this WebApplicationBuilder builder, string posLogFolder)
    {
        // Determine if Sentry should be enabled: config + DSN present.
        bool sentryConfigEnabled = builder.Configuration.GetValue<bool>(SentryConfigKeys.Enabled, false);
        string? sentryDsn = builder.Configuration.GetValue<string>(SentryConfigKeys.Dsn);
        double sentryTracesSampleRate = builder.Configuration.GetValue<double>(
            SentryConfigKeys.TracesSampleRate,
            SentryConfigKeys.DefaultTracesSampleRate);

        // Sentry is switched on only when the flag is true and the DSN is not blank; for example,
        // enabled=true with an all-whitespace DSN leaves it off. An absent flag reads as false.
        bool isSentryEnabled = sentryConfigEnabled && !string.IsNullOrWhiteSpace(sentryDsn);

        // The extra null test repeats what isSentryEnabled already guarantees, and it lets the
        // compiler treat sentryDsn as non-null inside the lambda.
        if (isSentryEnabled && sentryDsn != null)
        {
            builder.WebHost.UseSentry(o =>
            {
                o.Dsn = sentryDsn;
                o.TracesSampleRate = sentryTracesSampleRate;
                o.AttachStacktrace = true;
            });
        }

        // Binding may yield null when the Logging section is absent, and it is passed on as is;
        // isSentryEnabled is also passed so the logger is built knowing whether Sentry was
        // switched on above.
        var config = builder.Configuration.GetSection("Logging").Get<PosLoggingConfig>();
        var applicationInsightsConnectionString = builder.Configuration.GetValue<string>("APPLICATIONINSIGHTS_CONNECTION_STRING");

        Log.Logger = PosLoggingSetup.CreateDefaultLogger(
            config,
            posLogFolder,
            isSentryEnabled,
            applicationInsightsConnectionString);

        // The host uses the same global Log.Logger instance that was just created, so static Log
        // calls and injected loggers share one pipeline.
        builder.Host.UseSerilog(Log.Logger);

        builder.Services.AddSingleton<IPosSdkConfigService, PosSdkConfigService>();
        // Add services
        builder.Services.AddGrpc(o =>
        {
            o.ResponseCompressionLevel = System.IO.Compression.CompressionLevel.SmallestSize;
            o.Interceptors.Add<Pos.Sdk.Protos.Interceptors.ExceptionInterceptor>();
            o.MaxSendMessageSize = MaxGrpcMessageBytes;
            o.MaxReceiveMessageSize = MaxGrpcMessageBytes;
        }     
        ).AddJsonTranscoding();
        // Runs before the factories and settings below read builder.Configuration, so keys such as
        // pos.url.api.* can come from Azure App Configuration when it is connected.
        builder.AddPlatformClient();
        builder.Services.AddHttpClient();
        // The factory runs on first resolution; each of the four keys must be non-blank or an
        // ArgumentNullException naming it is thrown. The HttpClient comes from IHttpClientFactory
        // registered just above.
        builder.Services.AddSingleton<IPosServiceWebhookApiClient>(sp =>
        {
            var webhookFunctionApiUrl = builder.Configuration.GetValue<string>("pos.url.api.webhook");

            var posServiceConfigUrl = builder.Configuration.GetValue<string>("pos.url.api.config");

            var posSnapshotApiUrl = builder.Configuration.GetValue<string>("pos.url.api.snapshot");

            var functionKey = builder.Configuration.GetValue<string>("pos.key.api");

            if (string.IsNullOrWhiteSpace(webhookFunctionApiUrl))
            {
                throw new ArgumentNullException(
                    "Missing 'WebhookFunctionApiUrl' in configuration");
            }

            if (string.IsNullOrWhiteSpace(posServiceConfigUrl))
            {
                throw new ArgumentNullException(
                    "Missing 'configFuncApiUrl' in configuration");
            }

            if (string.IsNullOrWhiteSpace(posSnapshotApiUrl))
            {
                throw new ArgumentNullException(
                    "Missing 'snapshotFuncApiUrl' in configuration");
            }

            if (string.IsNullOrWhiteSpace(functionKey))
            {
                throw new ArgumentNullException(
                    "Missing 'functionKey' in configuration");
            }

            var factory = sp.GetRequiredService<IHttpClientFactory>();
            var httpClient = factory.CreateClient();
            return new PosServiceWebhookApiClient(
                webhookFunctionApiUrl,
                posServiceConfigUrl,
                posSnapshotApiUrl,
                httpClient,
                functionKey
            );
        });
        builder.Services.AddSingleton<IPosAcquiredCredentialsService, PosAcquiredCredentialsService>();
        builder.Services.AddSingleton<IPosSdkMenuService, PosSdkMenuService>();
        // Like the webhook client, this factory checks the connection string and both container
        // names only when the service is first resolved, and throws for the first one found blank.
        builder.Services.AddSingleton<IPosSdkBlobStorageService>(sp =>
        {
            var storageAccountConnectionString = builder.Configuration.GetValue<string>("SnapshotStorageAccountConnectionString");

            var agentBlobContainerName = builder.Configuration.GetValue<string>("AgentBlobContainer");

            var posSnapshotBlobContainerName = builder.Configuration.GetValue<string>("PosSnapshotBlobContainer");

            if (string.IsNullOrWhiteSpace(storageAccountConnectionString))
            {
                throw new ArgumentNullException(
                    "Missing 'SnapshotStorageAccountConnectionString' in configuration");
            }

            if (string.IsNullOrWhiteSpace(agentBlobContainerName))
            {
                throw new ArgumentNullException(
                    "Missing 'AgentBlobContainer' in configuration");
            }

            if (string.IsNullOrWhiteSpace(posSnapshotBlobContainerName))
            {
                throw new ArgumentNullException(
                    "Missing 'PosSnapshotBlobContainer' in configuration");
            }

            return new PosSdkBlobStorageService(
                storageAccountConnectionString,
                agentBlobContainerName,
                posSnapshotBlobContainerName);
        });

        builder.Services.AddMemoryCache();
        // Unlike the factories, GetPosServiceSettings runs immediately, so its keys are read and
        // turned into Uris during registration.
        builder.Services.AddPosServiceClients(GetPosServiceSettings(builder.Configuration));
        builder.Services.AddControllers();
        builder.Services.AddGrpcSwagger();
        builder.Services.AddSwaggerGen(c =>
        {
            c.SwaggerDoc("v1", new OpenApiInfo { Title = "gRPC transcoding", Version = "v1" });
        });

        return builder;
    }

    /// <summary>
    /// Each lookup passes "" as the default. An empty string given to new Uri throws
    /// UriFormatException, so a missing URL key stops UsePosSdk here.
    /// </summary>
    private static PosServiceClientsSettings GetPosServiceSettings(IConfiguration configuration)
    {
        string value(string key) => configuration.GetStringValue(key, "")!;

        return new PosServiceClientsSettings(new Uri(value("pos.url.api.config")), new Uri(value("pos.url.api.order")), new Uri(value("pos.url.api.snapshot")), value("pos.key.api"));
    }

    /// <summary>
    /// Only whether the connection string is set is written to the console, never its value. When
    /// it is set, App Configuration is added: first all keys with no label, then all keys labelled
    /// "pos", and the later selection wins for keys present in both.
    /// </summary>
    public static WebApplicationBuilder AddPlatformClient(this WebApplicationBuilder builder)
    {
        var platformSection = builder.Configuration.GetSection("PlatformSettings");
        var platformConfigConnectionString = platformSection?.GetValue<string>("AppConfigConnectionString");
        Console.WriteLine("Platform Config Connection String: " + (string.IsNullOrEmpty(platformConfigConnectionString) ? "not set" : "set"));
        if (platformConfigConnectionString.HasValue())
        {
            builder.Configuration.AddAzureAppConfiguration(options =>
            {
                options.Connect(platformConfigConnectionString)
                    .Select(KeyFilter.Any) 
                    .Select("*", "pos")
                    ;
            });
            
            builder.Services.AddPlatformClient(builder.Configuration);
        }
        
        // GetRequiredSection throws if the EventLog section is missing or empty; the null check
        // covers binding that still yields null, in which case EventLogConfig is not registered.
        EventLogConfig? eventLogConfig = builder.Configuration.GetRequiredSection("EventLog").Get<EventLogConfig>();

        if (eventLogConfig != null)
        {
            builder.Services.AddSingleton(eventLogConfig);
        }

        // The event worker is registered whether or not App Configuration was connected above.
        builder.Services.AddSingleton<IPosEventWorker, PosEventWorker>();

        return builder;
    }

    /// <summary>
    /// Uses the POS webhook.
    /// </summary>
    /// <param name="builder">The builder.</param>
    /// <param name="config">The configuration.</param>
    /// <returns>WebApplicationBuilder.</returns>
    private static WebApplicationBuilder UsePosWebhook(this WebApplicationBuilder builder,
        PosWebhookConfig config)
    {
        // Only PosWebhookV2Config is accepted, and any other type throws when IPosWebhookService
        // is first resolved, not here. The factory resolves the webhook API client and memory
        // cache that UsePosSdk registers, so those registrations must be in place when the
        // provider is built.
        builder.Services.AddSingleton<IPosWebhookService>(s =>
        {
            return config switch
            {
                PosWebhookV2Config v2Config => new ServiceBusPosWebhookServiceClient(
                    s.GetRequiredService<ILogger<ServiceBusPosWebhookServiceClient>>(),
                    s.GetRequiredService<IPosServiceWebhookApiClient>(),
                    v2Config.ServiceBusConnectionString,
                    v2Config.ServiceBusQueueName,
                    s.GetRequiredService<IPosServiceConfigClient>(),
                    s.GetRequiredService<IMemoryCache>()),
                _ => throw new Exception("Invalid webhook configuration")
            };
        });

        return builder;
    }

    /// <summary>
    /// Gets the configuration.
    /// </summary>
    /// <param name="configuration">The configuration.</param>
    /// <returns>PosWebhookConfig.</returns>
    private static PosWebhookV2Config? GetConfig(IConfiguration configuration)
    {
        // All four values must be non-empty, or null is returned; for example, a missing queue
        // name makes the public UsePosWebhook throw.
        var connectionString = configuration.GetValue<string>("pos.connection.service-bus");
        var queueName = configuration.GetValue<string>("pos.connection.service-bus-queue-name");
        var webhookFunctionApiUrl = configuration.GetValue<string>("pos.url.api.webhook");
        var webhookFunctionKey = configuration.GetValue<string>("pos.key.api");

        return string.IsNullOrEmpty(connectionString)
               || string.IsNullOrEmpty(queueName)
               || string.IsNullOrEmpty(webhookFunctionApiUrl)
               || string.IsNullOrEmpty(webhookFunctionKey)
            ? null
            : new PosWebhookV2Config
            {
                ServiceBusConnectionString = connectionString,
                ServiceBusQueueName = queueName,
                WebhookFunctionApiUrl = webhookFunctionApiUrl,
                WebhookFunctionKey = webhookFunctionKey
            };
    }

    /// <summary>
    /// Uses the POS webhook.
    /// </summary>
    /// <param name="builder">The builder.</param>
    /// <returns>WebApplicationBuilder.</returns>
    public static WebApplicationBuilder UsePosWebhook(this WebApplicationBuilder builder)
    {
        // This check runs at registration, so missing webhook settings stop startup, unlike the
        // lazily checked singletons in UsePosSdk.
        var config = GetConfig(builder.Configuration) ??
                     throw new Exception("Missing required configuration for webhook - check app config settings");

        return UsePosWebhook(builder, config);
    }
}
