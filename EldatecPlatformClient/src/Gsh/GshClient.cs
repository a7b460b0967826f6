/*
 * Talks to the GSH service over HTTP for device lookup, enrollment and disenrollment, device
 * updates, health reports, telemetry, health details and registration codes. Each operation builds
 * one request with HttpRequestBuilder on the injected HttpClient. The service's body is read as a
 * Result<T>, so a successful call returns that inner Result and a failed call is turned into an
 * error Result of the same type. GetHealthAsync works differently: it sends the request itself,
 * times it, and turns the outcome into a single-entry health report instead of a Result.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net.Http;
using System.Net.Http.Json;
using System.Threading.Tasks;

using Eldatec.Platform.Client.Common.Http;
using Eldatec.Platform.Client.Prinolor;
using Eldatec.Platform.Contracts.Common;
using Eldatec.Platform.Contracts.Common.Extensions;
using Eldatec.Platform.Contracts.Prinolor;
using Eldatec.Platform.Contracts.Gsh;
using Eldatec.Platform.Core.Common.Extensions;
using Eldatec.Platform.Core.Health;

using Microsoft.Extensions.Diagnostics.HealthChecks;
using Microsoft.Extensions.Logging;

namespace Eldatec.Platform.Client.Gsh;

internal class GshClient : IGshClient
{
    private readonly HttpClient httpClient;
    private readonly ILogger<GshClient> logger;

    public GshClient(HttpClient httpClient,
                     ILogger<GshClient> logger,
                     IPrinolorClient prinolorClient)
    {
        this.httpClient = httpClient;
        this.logger = logger;
    }

    public async Task<Result<EldatecDevice>> GetDeviceInfoAsync(string deviceId, string locationId)
    {
        var response = await new HttpRequestBuilder()
            .WithClient(this.httpClient)
            .WithEndpoint($"/api/device/{locationId}/{deviceId}")
            .Build()
            .GetAsync<Result<EldatecDevice>>();
        // The awaited value wraps the deserialized body, which is itself a Result<EldatecDevice>.
        // On success that inner Result is returned as is, so an error the service put inside it
        // still reaches the caller. On failure the outer error is mapped through AsErrorResult
        // into an error Result of the same type.
        return response.IsSuccess ? response.Data : response.Error.AsErrorResult<EldatecDevice>();
    }

    public async Task<Result<EnrollmentResponse>> EnrollDeviceAsync(EnrollmentRequest request)
    {
        var response = await new HttpRequestBuilder()
            .WithClient(this.httpClient)
            .WithEndpoint($"/api/device/enroll")
            .WithBody(request)
            .Build()
            .PostAsync<Result<EnrollmentResponse>>();
        return response.IsSuccess ? response.Data : response.Error.AsErrorResult<EnrollmentResponse>();
    }

    public async Task<Result<DisenrollmentResponse>> DisenrollDeviceAsync(DisenrollmentRequest request)
    {
        var response = await new HttpRequestBuilder()
            .WithClient(this.httpClient)
            .WithEndpoint($"/api/device/disenroll")
            .WithBody(request)
            .Build()
            .PostAsync<Result<DisenrollmentResponse>>();
        return response.IsSuccess ? response.Data : response.Error.AsErrorResult<DisenrollmentResponse>();
    }

    public async Task<Result<string>> SendHealthReport(DeviceHealthReport deviceHealthReport)
    {
        var response = await new HttpRequestBuilder()
            .WithClient(this.httpClient)
            .WithEndpoint($"/api/health")
            .WithBody(deviceHealthReport)
            .Build()
            .PostAsync<Result<string>>();
        return response.IsSuccess ? response.Data : response.Error.AsErrorResult<string>();
    }

    /// <summary>
    /// The time range goes out as query strings formatted by ToIso8601, alongside the device and
    /// location ids, and is passed through unchanged.
    /// </summary>
    public async Task<Result<IEnumerable<DeviceTelemetry>>> GetDeviceTelemetry(string deviceId, string locationId, DateTimeOffset fromTime, DateTimeOffset toTime)
    {
        var response = await new HttpRequestBuilder()
            .WithClient(this.httpClient)
            .WithEndpoint($"/api/health/telemetry")
            .WithQueryParameter("deviceId", deviceId)
            .WithQueryParameter("locationId", locationId)
            .WithQueryParameter("fromTime", fromTime.ToIso8601())
            .WithQueryParameter("toTime", toTime.ToIso8601())
            .Build()
            .GetAsync<Result<IEnumerable<DeviceTelemetry>>>();
        return response.IsSuccess ? response.Data : response.Error.AsErrorResult<IEnumerable<DeviceTelemetry>>();
    }

    /// <summary>
    /// The update request is first mapped to a full EldatecDevice with ToEldatecDevice and then
    /// sent with PUT. Fields the request lacks therefore go out as the mapper's placeholder values.
    /// </summary>
    public async Task<Result<EldatecDevice>> UpdateDeviceInfoAsync(DeviceUpdateRequest request)
    {
        var response = await new HttpRequestBuilder()
            .WithClient(this.httpClient)
            .WithEndpoint($"/api/device")
            .WithBody(request.ToEldatecDevice())
            .Build()
            .PutAsync<Result<EldatecDevice>>();
        return response.IsSuccess ? response.Data : response.Error.AsErrorResult<EldatecDevice>();
    }

    public async Task<Result<HealthDetails>> GetDevicesHealthDetailsAsync(IEnumerable<string> locationIds, string organizationId, bool showTestDevices = false)
    {
        // bool.ToString yields "True" or "False", so ToLower sends "true" or "false". This
        // parameter is always present, unlike the two below.
        var httpRequestBuilder = new HttpRequestBuilder()
            .WithClient(this.httpClient)
            .WithEndpoint($"/api/health/details")
            .WithQueryParameter("showTestDevices", showTestDevices.ToString().ToLower());
        // The builder's return value is ignored in these optional steps, so they depend on
        // WithQueryParameter adding to the same builder instance. Location ids are comma-joined:
        // ["L1", "L2"] becomes locationIds=L1,L2, and an empty list leaves the parameter out.
        if (!locationIds.IsNullOrEmpty())
        {
            httpRequestBuilder.WithQueryParameter("locationIds", string.Join(",", locationIds));
        }
        // organizationId is sent only when HasValue accepts it.
        if (organizationId.HasValue())
        {
            httpRequestBuilder.WithQueryParameter("organizationId", organizationId);
        }
        var response = await httpRequestBuilder
            .Build()
            .GetAsync<Result<HealthDetails>>();
        return response.IsSuccess ? response.Data : response.Error.AsErrorResult<HealthDetails>();
    }

    public async Task<Result<RegistrationCodeResponse>> GenerateRegistrationCodeAsync(RegistrationCodeRequest request)
    {
        var response = await new HttpRequestBuilder()
            .WithClient(this.httpClient)
            .WithEndpoint($"/api/registration-code")
            .WithBody(request)
            .Build()
            .PostAsync<Result<RegistrationCodeResponse>>();
        return response.IsSuccess ? response.Data : response.Error.AsErrorResult<RegistrationCodeResponse>();
    }

    public async Task<Result<RegistrationCodeResponse>> GetRegistrationCodeAsync(string code)
    {
        var response = await new HttpRequestBuilder()
            .WithClient(this.httpClient)
            .WithEndpoint($"/api/registration-code/{code}")
            .Build()
            .GetAsync<Result<RegistrationCodeResponse>>();
        return response.IsSuccess ? response.Data : response.Error.AsErrorResult<RegistrationCodeResponse>();
    }

    /// <summary>
    /// Uses the same path as GetRegistrationCodeAsync; only the HTTP verb, DELETE, differs.
    /// </summary>
    public async Task<Result<string>> DeleteRegistrationCodeAsync(string code)
    {
        var response = await new HttpRequestBuilder()
            .WithClient(this.httpClient)
            .WithEndpoint($"/api/registration-code/{code}")
            .Build()
            .DeleteAsync<Result<string>>();
        return response.IsSuccess ? response.Data : response.Error.AsErrorResult<string>();
    }

    public async Task<HealthCheckResponse> GetHealthAsync()
    {
        // Build is used here only to resolve the client and endpoint. The GET is sent directly so
        // the raw status code and body can be inspected rather than deserialized.
        var request = new HttpRequestBuilder()
            .WithClient(this.httpClient)
            .WithEndpoint("/api/health")
            .Build();

        // Timing covers the request only up to receipt of the response; the stopwatch stops before
        // any body is read.
        var stopwatch = Stopwatch.StartNew();
        HttpResponseMessage response;
        // Only HttpRequestException and TaskCanceledException, which HttpClient raises on timeout,
        // become an Unhealthy entry; any other exception propagates to the caller.
        try
        {
            response = await request.HttpClient.GetAsync(request.Endpoint);
        }
        catch (Exception ex) when (ex is HttpRequestException || ex is TaskCanceledException)
        {
            stopwatch.Stop();
            this.logger.LogWarning(ex, "GSH health request failed.");
            // The exception message goes into the entry's data under "error", while the entry's
            // exception field stays null.
            var failedEntry = new HealthReportEntry(
                status: HealthStatus.Unhealthy,
                description: "GSH Client is unhealthy.",
                duration: stopwatch.Elapsed,
                exception: null,
                data: new Dictionary<string, object>
                {
                    { "error", ex.Message }
                }
            );

            return SingleEntryResponse(failedEntry);
        }
        stopwatch.Stop();

        if (response.IsSuccessStatusCode)
        {
            var healthCheckEntry = new HealthReportEntry(
                status: HealthStatus.Healthy,
                description: "GSH Client is healthy.",
                duration: stopwatch.Elapsed,
                exception: null,
                data: null
            );

            return SingleEntryResponse(healthCheckEntry);
        }
        else
        {
            // A non-success status is reported as Unhealthy with the response body attached under
            // "response"; for example, a 503 carries whatever text the service returned.
            var responseBody = await response.Content.ReadAsStringAsync();
            var healthCheckEntry = new HealthReportEntry(
                status: HealthStatus.Unhealthy,
                description: "GSH Client is unhealthy.",
                duration: stopwatch.Elapsed,
                exception: null,
                data: new Dictionary<string, object>
                {
                    { "response", responseBody }
                }
            );

            return SingleEntryResponse(healthCheckEntry);
        }
    }

    /// <summary>
    /// Wraps one entry under the key "GSH Client" in a HealthReport whose overall status and total
    /// duration are copied from that entry, so the report's verdict is exactly the entry's.
    /// </summary>
    private static HealthCheckResponse SingleEntryResponse(HealthReportEntry entry)
    {
        var overallHealth = new HealthReport(
            entries: new Dictionary<string, HealthReportEntry>
            {
                { "GSH Client", entry }
            },
            status: entry.Status,
            totalDuration: entry.Duration
        );

        return new HealthCheckResponse
        {
            HealthReport = overallHealth
        };
    }
}
