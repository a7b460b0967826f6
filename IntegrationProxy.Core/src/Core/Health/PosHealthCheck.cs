/*
 * Answers health probes on the POS connection and caches each probe result in a PosHealthState for
 * thirty seconds. CheckHealthAsync reads the proxy configuration and asks the health integration
 * about the POS connection only when there is no earlier result or it has expired.
 * InterpretHealthStatus turns the stored result into a health-check result, and WriteResponse
 * renders a finished report as JSON.
 */
using IntegrationProxy.Core.Services;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Diagnostics.HealthChecks;
using Pos.Sdk.ProxyIntegration;
using System.Text.Json;
using System.Text;
using PosProxy.Config.Protos;

namespace IntegrationProxy.Core.Health
{
    public class PosHealthCheck : IHealthCheck
    {
        private readonly IConfigurationService configurationService;

        private readonly IntegrationFactory integrationFactory;

        private readonly PosHealthState healthState;

        public PosHealthCheck(IConfigurationService configurationService, IntegrationFactory integrationFactory, PosHealthState healthState)
        {
            this.configurationService = configurationService;
            this.integrationFactory = integrationFactory;
            this.healthState = healthState;
        }

        public async Task<HealthCheckResult> CheckHealthAsync(
            HealthCheckContext context,
            CancellationToken cancellationToken = new CancellationToken())
        {
            // Only check the POS connection if the last check was outside of the time window
            if (RequestOutsideTimeWindow(30) || healthState.LastCheck == null)
            {
                var config = configurationService.Read();
                var result = await integrationFactory.GetHealthProxyIntegration().IsPosConnectionHealthy(config);
                // SetResult stamps the time, starting the next window.
                healthState.SetResult(result);
            }

            return InterpretHealthStatus(context);
        }

        public HealthCheckResult InterpretHealthStatus(HealthCheckContext context)
        {
            if (this.healthState.Result.HealthStatus == Pos.Sdk.ProxyIntegration.HealthStatus.Healthy)
                return HealthCheckResult.Healthy();

            // Any status other than Healthy maps to the registration's failure status, with the
            // stored message.
            return new HealthCheckResult(
                context.Registration.FailureStatus,
                healthState.Result.Message);
        }

        public bool RequestOutsideTimeWindow(int seconds)
        {
            if (healthState.LastCheck == null)
                return false;

            return healthState.LastCheck.Value.AddSeconds(seconds) <= DateTime.Now;
        }

        public static Task WriteResponse(HttpContext context, HealthReport healthReport)
        {
            context.Response.ContentType = "application/json; charset=utf-8";

            var options = new JsonWriterOptions { Indented = true };

            using var memoryStream = new MemoryStream();
            // The writer has its own using block so it is disposed, flushing its output, before
            // the stream is read below.
            using (var jsonWriter = new Utf8JsonWriter(memoryStream, options))
            {
                jsonWriter.WriteStartObject();
                jsonWriter.WriteString("status", healthReport.Status.ToString());
                // Each entry's description becomes one line of the message.
                var descriptions = healthReport.Entries.Select(entry => entry.Value.Description);
                jsonWriter.WriteString("message", string.Join("\n", descriptions));
                jsonWriter.WriteEndObject();
            }

            return context.Response.WriteAsync(Encoding.UTF8.GetString(memoryStream.ToArray()));
        }
    }
}
