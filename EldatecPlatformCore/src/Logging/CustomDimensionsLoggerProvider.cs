/*
 * Supplies loggers that all share one Application Insights TelemetryClient, built once in the
 * constructor on a default TelemetryConfiguration. The connection string and cloud role name come
 * from configuration and environment variables. Each logger also receives the
 * IHttpContextAccessor, so the container must be able to resolve it along with IConfiguration. On
 * disposal the shared client is flushed before its configuration is disposed.
 */
using Eldatec.Platform.Core.Common.Extensions;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Http.Extensions;
using Microsoft.ApplicationInsights;
using Microsoft.ApplicationInsights.Extensibility;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;

namespace Eldatec.Platform.Core.Logging
{
   internal class CustomDimensionsLoggerProvider : ILoggerProvider, IDisposable
   {
      public CustomDimensionsLoggerProvider(
         IHttpContextAccessor httpContextAccessor,
         IConfiguration configuration)
      {
         this.httpContextAccessor = httpContextAccessor;

         // Created and owned by this provider, which disposes it in Dispose only after the client
         // built on it has flushed.
         this.telemetryConfiguration = TelemetryConfiguration.CreateDefault();

         // Try to read the connection string from config or env
         var connectionString =
            configuration["APPLICATIONINSIGHTS_CONNECTION_STRING"] ??
            configuration["ApplicationInsights:ConnectionString"] ??
            Environment.GetEnvironmentVariable("APPLICATIONINSIGHTS_CONNECTION_STRING");

         // When HasValue rejects the string, the connection string from CreateDefault is left
         // unchanged.
         if (connectionString.HasValue())
         {
            this.telemetryConfiguration.ConnectionString = connectionString;
         }

         // Create a single TelemetryClient for all logger calls
         this.telemetryClient = new TelemetryClient(this.telemetryConfiguration);

         // Set cloud role name (e.g. app name from env)
         this.telemetryClient.Context.Cloud.RoleName =
            Environment.GetEnvironmentVariable("WEBSITE_SITE_NAME") ??
            Environment.GetEnvironmentVariable("WEBSITE_CONTENTSHARE");
      }

      /// <summary>
      /// Each call returns a new logger, but all of them write through the same client and
      /// accessor, so the provider keeps no per-category state.
      /// </summary>
      public ILogger CreateLogger(string categoryName)
         => new CustomDimensionsLogger(categoryName, this.httpContextAccessor, this.telemetryClient);

      /// <summary>
      /// The sleep blocks the disposing thread for two seconds between Flush and disposing the
      /// configuration; loggers created earlier still hold the client afterwards.
      /// </summary>
      public void Dispose()
      {
         // Flush telemetry; wait; dispose resources
         this.telemetryClient?.Flush();
         // Wait a bit to ensure data is sent
         System.Threading.Thread.Sleep(TimeSpan.FromSeconds(2));

         this.telemetryConfiguration?.Dispose();
      }

      private readonly IHttpContextAccessor httpContextAccessor;
      private readonly TelemetryClient telemetryClient;
      private readonly TelemetryConfiguration telemetryConfiguration;
   }
}
