/*
 * Declares the asynchronous contract for device work: enrollment and disenrollment, reading and
 * updating device info, health reports, telemetry over a time window, and creating, fetching and
 * deleting registration codes. Each device lookup is keyed by both a device id and a location id.
 * Every member except the health check wraps its payload in Result.
 */
using Eldatec.Platform.Contracts.Common;
using Eldatec.Platform.Contracts.Gsh;
using Eldatec.Platform.Core.Health;

namespace Eldatec.Platform.Client.Gsh;

public interface IGshClient
{
    Task<Result<DisenrollmentResponse>> DisenrollDeviceAsync(DisenrollmentRequest request);
    Task<Result<EnrollmentResponse>> EnrollDeviceAsync(EnrollmentRequest request);
    Task<Result<EldatecDevice>> GetDeviceInfoAsync(string deviceId, string locationId);
    Task<Result<EldatecDevice>> UpdateDeviceInfoAsync(DeviceUpdateRequest request);
    Task<Result<string>> SendHealthReport(DeviceHealthReport deviceHealthReport);
    Task<Result<IEnumerable<DeviceTelemetry>>> GetDeviceTelemetry(string deviceId, string locationId, DateTimeOffset fromTime, DateTimeOffset toTime);
    Task<Result<HealthDetails>> GetDevicesHealthDetailsAsync(IEnumerable<string> locationIds, string organizationId, bool showTestDevices = false);
    Task<Result<RegistrationCodeResponse>> GenerateRegistrationCodeAsync(RegistrationCodeRequest request);
    Task<Result<RegistrationCodeResponse>> GetRegistrationCodeAsync(string code);
    Task<Result<string>> DeleteRegistrationCodeAsync(string code);
    /// <summary>
    /// Unlike the other members, this returns the HealthCheckResponse directly rather than inside a
    /// Result.
    /// </summary>
    Task<HealthCheckResponse> GetHealthAsync();
}
