/*
 * Extension methods that assemble the proxy's host: Serilog logging, optional Sentry error
 * reporting, and a loopback-only Kestrel web host that serves gRPC services (also as gRPC-Web and
 * JSON REST), a SignalR hub, Swagger docs, and health and version endpoints. Settings come from
 * two records bound from the Proxy and Sentry configuration sections. The logging setup resolves
 * NotificationService from the container, so that service must be registered before the logger is
 * built. One origin list feeds every CORS policy, so REST, gRPC-Web and the hub accept the same
 * browser origins.
 */
using IntegrationProxy.Core;
using IntegrationProxy.Core.Core;
using IntegrationProxy.Core.Health;
using IntegrationProxy.Core.Protos;
using IntegrationProxy.Core.Services;
using IntegrationProxy.Service.Hubs;
using IntegrationProxy.Services;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Diagnostics.HealthChecks;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.SignalR;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Hosting;
using Newtonsoft.Json;
using Sentry;
using Serilog;
using System;
using System.IO;
using System.Reflection;

namespace Microsoft.Extensions.DependencyInjection
{
    /// <summary>
    /// Bound from the Proxy section in ConfigureProxyWebHostDefaults to pick the listening port.
    /// </summary>
    public record ProxySection(int PortToListenOn);

    /// <summary>
    /// Bound from the Sentry section in AddSentry; Debug and TracesSampleRate fall back to false
    /// and 0.2 when not given.
    /// </summary>
    public record SentrySection(
        string DSN,
        bool Debug = false,
        double TracesSampleRate = 0.2);

    public static class DependencyInjection
    {
        /// <summary>
        /// Shared by the default, hub and per-service CORS policies; the entry starting with a
        /// wildcard only matches subdomains because each policy also calls
        /// SetIsOriginAllowedToAllowWildcardSubdomains.
        /// </summary>
        private static readonly string[] AllowedOrigins = new string[]
        {
            "http://localhost:1420",
            "http://127.0.0.1:1420",
            "https://tauri.localhost",
            "http://tauri.localhost",
            "https://*.eldatec.example"
        };

        /// <summary>
        /// Wires up Serilog with a daily rolling file, the notification hub sink
        /// and the console.
        /// </summary>
        public static void AddProxyLogging(this IHostBuilder builder)
        {
            // preserveStaticLogger false makes this logger replace the static Log.Logger, and
            // writeToProviders false keeps events from also going to other
            // Microsoft.Extensions.Logging providers.
            builder.UseSerilog(
                (ctx, services, config) =>
                {
                    // With RollingInterval.Day Serilog inserts the date before the .txt extension,
                    // so the trailing dash separates the fixed name from the date and each day
                    // gets its own file.
                    var logRoot = Path.Combine(ProxyConstants.ROOT_FOLDER, "logs", "eldatec-windows-service-log-.txt");
                    // GetRequiredService throws if NotificationService is not registered; the
                    // instance is then handed to SerilogHubSink.
                    var channelService = services.GetRequiredService<NotificationService>();
                    // The Debug minimum applies to all three sinks, so file, hub sink and console
                    // all receive Debug and above.
                    config
                       .MinimumLevel
                       .Debug()
                       .WriteTo.File(logRoot, rollingInterval: RollingInterval.Day)
                       .WriteTo.SerilogHubSink(channelService)
                       .WriteTo.Console();
                },
                preserveStaticLogger: false,
                writeToProviders: false);
        }


        public static void AddSentry(this HostBuilderContext hostContext)
        {
            // GetSection returns an empty section rather than null when Sentry is absent, and Get
            // then yields null, so the DSN check below covers both a missing section and a blank
            // DSN.
            var sentryConfigSection = hostContext.Configuration.GetSection("Sentry");
            var sentrySection = sentryConfigSection?.Get<SentrySection>();
            if (string.IsNullOrWhiteSpace(sentrySection?.DSN))
            {
                Log.Logger.Information("Sentry.DSN is not configured in appSettings, skipping Sentry init.");
                return;
            }
            // Global mode keeps one scope for the whole process instead of one per async flow; a
            // TracesSampleRate of 0.2 keeps roughly one transaction in five.
            SentrySdk.Init(options =>
            {
                options.Dsn = sentrySection.DSN;
                options.Debug = sentrySection.Debug;
                options.AutoSessionTracking = true;
                options.IsGlobalModeEnabled = true;
                options.TracesSampleRate = sentrySection.TracesSampleRate;
            });

        }

        public static void ConfigureProxyWebHostDefaults(this IHostBuilder builder)
        {
            builder.ConfigureWebHostDefaults(webBuilder =>
            {
                webBuilder.ConfigureServices(services =>
                {
                    // Enable SignalR for real-time client notifications
                    services.AddSignalR();
                    services.AddSingleton<IClock, Clock>();
                    // Add gRPC services with transcoding for JSON REST access
                    services.AddGrpc(opts =>
                    {
                        // The interceptor applies to every gRPC service mapped below.
                        opts.Interceptors.Add<ExceptionInterceptor>();
                    })
                    // Automatically map gRPC methods to REST endpoints using HTTP annotations
                    .AddJsonTranscoding();

                    // Include gRPC service descriptors for Swagger documentation
                    services.AddGrpcSwagger();

                    // Register Swagger (OpenAPI) generation services
                    services.AddSwaggerGen(c =>
                    {
                        // Document the transcoded gRPC endpoints
                        c.SwaggerDoc("v1", new Microsoft.OpenApi.Models.OpenApiInfo { Title = "gRPC transcoding", Version = "v1" });
                    });
                    // Configure CORS to allow requests from known origins
                    services.AddCors(o =>
                    {
                        // The default policy is used by the unnamed UseCors() call for endpoints
                        // without a policy of their own; it does not allow credentials.
                        o.AddDefaultPolicy(policy =>
                        {
                            policy
                                .WithOrigins(AllowedOrigins)
                                .SetIsOriginAllowedToAllowWildcardSubdomains()
                                .AllowAnyMethod()
                                .AllowAnyHeader();
                        });
                    });

                    // Allow SignalR connections with credentials
                    services.AddCors(o =>
                    {
                        // The hub needs cross-origin credentials, which the default policy omits;
                        // AllowCredentials only works with explicit origins like these, not with
                        // an any-origin policy.
                        o.AddPolicy("signalrPolicy", policy =>
                        {
                            policy
                                .WithOrigins(AllowedOrigins)
                                .SetIsOriginAllowedToAllowWildcardSubdomains()
                                .AllowAnyMethod()
                                .AllowAnyHeader()
                                .AllowCredentials();
                        });
                    });
                    // Add controllers that omit null values in JSON
                    services.AddMvc().AddNewtonsoftJson(options => {
                        // Null properties are left out of MVC JSON responses instead of being
                        // written as null.
                        options.SerializerSettings.NullValueHandling = NullValueHandling.Ignore;
                    });
                    // Add health checks
                    services.AddHealthChecks();
                });
                webBuilder.ConfigureKestrel(serverOptions =>
                {
                    var config = serverOptions.ApplicationServices.GetRequiredService<IConfiguration>();
                    var proxyConfigSection = config?.GetSection("Proxy");
                    var proxySection = proxyConfigSection?.Get<ProxySection>();
                    // With no Proxy section Get returns null and the port falls back to 9003; with
                    // PortToListenOn set to 9100 the host listens on 9100.
                    var port = proxySection?.PortToListenOn ?? 9003;
                    // ListenLocalhost binds only the loopback addresses, so other machines cannot
                    // reach the proxy.
                    serverOptions.ListenLocalhost(port, configure =>
                    {
                        // gRPC needs HTTP/2, while gRPC-Web, REST, Swagger and SignalR clients
                        // commonly use HTTP/1.1, so both protocols are enabled on the one
                        // endpoint.
                        configure.Protocols = Microsoft.AspNetCore.Server.Kestrel.Core.HttpProtocols.Http1AndHttp2;
                    });
                });
                webBuilder.Configure(app =>
                {
                    // Apply CORS policy
                    app.UseRouting();
                    // Routing must run first so the gRPC-Web and CORS middleware can see the
                    // matched endpoint's EnableGrpcWeb and RequireCors metadata; both must also
                    // sit before UseEndpoints.
                    app.UseGrpcWeb();
                    app.UseCors();
                    // Enable middleware to serve generated Swagger as a JSON endpoint
                    app.UseSwagger();

                    // Enable middleware to serve Swagger UI, specifying the Swagger JSON endpoint
                    app.UseSwaggerUI(c =>
                    {
                        // The path matches UseSwagger's default route for the v1 document
                        // registered in AddSwaggerGen.
                        c.SwaggerEndpoint("/swagger/v1/swagger.json", "My API V1");
                    });
                    app.UseEndpoints(endpoints =>
                    {
                        // The hub is served at /events under the credentialed policy rather than
                        // the default one.
                        endpoints.MapHub<SyncHub>("/events")
                            .RequireCors("signalrPolicy");

                        // Map gRPC services
                        endpoints.MapGrpcService<IntegrationProxy.Services.ActionService>()
                                 .RequireCors(c => c.AllowAnyMethod()
                                     .WithOrigins(AllowedOrigins)
                                 .SetIsOriginAllowedToAllowWildcardSubdomains()
                                 .AllowAnyHeader())
                                 .EnableGrpcWeb();

                        // Like ActionService, this service gets an inline policy equal to the
                        // default one, without credentials; EnableGrpcWeb lets browsers call it
                        // through the UseGrpcWeb middleware.
                        endpoints.MapGrpcService<OrderService>()
                                 .RequireCors(c => c.AllowAnyMethod()
                                     .WithOrigins(AllowedOrigins)
                                 .SetIsOriginAllowedToAllowWildcardSubdomains()
                                 .AllowAnyHeader())
                                 .EnableGrpcWeb();

                        // PosHealthCheck.WriteResponse writes the response body in place of the
                        // default plain-text status.
                        endpoints.MapHealthChecks("/health", new HealthCheckOptions()
                        {
                            ResponseWriter = PosHealthCheck.WriteResponse
                        });
                        // Simple version endpoint for clients to query the running version
                        endpoints.MapGet("/version", () =>
                        {
                            // If the entry assembly or its informational version attribute is
                            // missing, version is null and null is passed to Result.
                            var version = Assembly.GetEntryAssembly()?.GetCustomAttribute<AssemblyInformationalVersionAttribute>()?.InformationalVersion;
                            return new Result<string>(version);
                        });
                    });
                });
            });
        }
    }
}
