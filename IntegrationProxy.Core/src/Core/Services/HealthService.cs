/*
 * Builds a heartbeat health report for this proxy and sends it to core through the gRPC client
 * from IActionService. SendHealthReportAsync first checks that a configuration exists and that the
 * installation has a non-blank id. It then fills the report from the configuration, the
 * installation id, the entry assembly's file version, the host's first IP address and a telemetry
 * list. The static helpers catch their own exceptions and fall back to an empty value, so one
 * failing probe does not stop the report. A failure while sending is only logged.
 */
using Eldatec.Pos.Data;
using Serilog;
using System.Net;
using PosProxy.Config.Protos;
using System.Diagnostics;
using System.Reflection;

namespace IntegrationProxy.Core.Services;

public class HealthService : IHealthService
{
    private readonly IActionService _actionService;
    private readonly IConfigurationService _configurationService;

    public HealthService(IActionService actionService, IConfigurationService configurationService)
    {
        _actionService = actionService;
        _configurationService = configurationService;
    }

    public async Task SendHealthReportAsync()
    {
        // Without a completed configuration nothing is sent and nothing is logged.
        if (!IsConfigurationCompleted())
        {
            return;
        }

        try
        {
            // Retrieve configuration
            var configuration = _configurationService.Read();
            var deviceId = _configurationService.GetInstallationInstance()?.Id;

            // Create the ProxyHealthReportRequest
            var healthReport = new ProxyHealthReportRequest
            {
                DeviceId = deviceId,
                LocationId = configuration.LocationId,
                CompanyId = configuration.CompanyId,
                CurrentVersion = GetVersion(),
                DeviceName = $"Agent[{configuration.PosType}]-{configuration.LocationName}",
                HealthDataTime = DateTime.UtcNow,
                HealthDataType = ProxyHealthDataType.Heartbeat,
                Status = ProxyHealthStatusType.Good,
                StatusMessage = "All ok",
                IpAddress = GetIpAddress(),

            };
            // GetTelemetry waits about half a second while it samples CPU use, so the report goes
            // out that much later.
            healthReport.Telemetry.AddRange(await GetTelemetry());
            // Send the request using the gRPC client
            var client = await _actionService.GetClient();
            await client.SendHealthReportAsync(healthReport);
        }
        catch (Exception ex)
        {
            Log.Error(ex, "Error in SendHealthReportAsync");
        }
    }

    private bool IsConfigurationCompleted()
    {
        // Both a configuration and a non-blank installation id are required, because the id
        // becomes the report's DeviceId.
        return _configurationService.IsValidConfig() &&
               !string.IsNullOrWhiteSpace(_configurationService.GetInstallationInstance()?.Id);
    }

    public static string GetIpAddress()
    {
        try
        {
            // Takes the first address DNS lists for this host, of any address family; an empty
            // list gives an empty string.
            return Dns.GetHostEntry(Dns.GetHostName()).AddressList
                .FirstOrDefault()?.ToString() ?? String.Empty;
        }
        catch (Exception ex)
        {
            Log.Error(ex, "Error in GetIpAddress");
            return String.Empty;
        }
    }

    public static async Task<List<ProxyHealthReportTelemetry>> GetTelemetry()
    {
        try
        {
            var currentProcess = Process.GetCurrentProcess();
            // Both sizes are cut to whole megabytes by integer division, and the memory entry is
            // their ratio: 512 MB used of 8192 MB available reports 0.0625.
            var totalMemorySetInMB = GC.GetGCMemoryInfo().TotalAvailableMemoryBytes / 1024 / 1024;
            var memoryUsedByProcessInMB = currentProcess.WorkingSet64 / 1024 / 1024;


            var telemetries = new List<ProxyHealthReportTelemetry>
            {
                new ProxyHealthReportTelemetry()
                {
                    // CPU usage is a fraction of all cores, not a percentage; an empty string
                    // means the sample failed.
                    Telemetry = "cpu",
                    Value = (await GetCpuUsageForProcess()).ToString()
                },
                new ProxyHealthReportTelemetry()
                {
                    Telemetry = "memory",
                    Value = ((double)memoryUsedByProcessInMB / totalMemorySetInMB).ToString()
                },
                new ProxyHealthReportTelemetry()
                {
                    Telemetry = "memory-shared-working-set-in-mb",
                    Value = (currentProcess.PrivateMemorySize64 / 1024 / 1024).ToString()
                },
                new ProxyHealthReportTelemetry()
                {
                    Telemetry = "device-time-utc",
                    Value = DateTime.UtcNow.ToString()
                },
                new ProxyHealthReportTelemetry()
                {
                    Telemetry = "os-version",
                    Value = Environment.OSVersion.ToString()
                },
                new ProxyHealthReportTelemetry()
                {
                    Telemetry = "os-is-64bits",
                    Value = Environment.Is64BitOperatingSystem.ToString()
                },
                new ProxyHealthReportTelemetry()
                {
                    Telemetry = "os-clr-version",
                    Value = Environment.Version.ToString()
                }

            };

            return telemetries;
        }
        catch (Exception ex)
        {
            Log.Error(ex, "Error in GetTelemetry");
            // Any failure drops every entry, not only the one whose probe failed.
            return new List<ProxyHealthReportTelemetry>();
        }
    }


    private static async Task<string> GetCpuUsageForProcess()
    {
        try
        {
            var startTime = DateTime.UtcNow;
            var startCpuUsage = Process.GetCurrentProcess().TotalProcessorTime;

            // The half-second pause is the sampling window, and usage is measured only within it.
            await Task.Delay(500);

            var endTime = DateTime.UtcNow;
            var endCpuUsage = Process.GetCurrentProcess().TotalProcessorTime;
            var cpuUsedMs = (endCpuUsage - startCpuUsage).TotalMilliseconds;
            var totalMsPassed = (endTime - startTime).TotalMilliseconds;
            // Dividing by core count times elapsed time gives a share of the whole machine: 250 ms
            // of CPU over 500 ms on 4 cores gives 250 / (4 × 500) = 0.125.
            var cpuUsageTotal = cpuUsedMs / (Environment.ProcessorCount * totalMsPassed);
            var cpuUsage = cpuUsageTotal.ToString();
            return cpuUsage;
        }
        catch (Exception ex)
        {
            Log.Error(ex, "Error in GetCpuUsageForProcess");
            return string.Empty;
        }
    }

    public static string GetVersion()
    {
        try
        {
            // Yields null, not an empty string, when there is no entry assembly or it has no file
            // version attribute.
            return Assembly.GetEntryAssembly()
                ?.GetCustomAttribute<AssemblyFileVersionAttribute>()?.Version;
        }
        catch (Exception ex)
        {
            Log.Error(ex, "Error in GetVersion");
            return string.Empty;
        }
    }

}
