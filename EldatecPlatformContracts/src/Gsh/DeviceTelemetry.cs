/*
 * A record holding one named telemetry value for a device at a location and time.
 */
namespace Eldatec.Platform.Contracts.Gsh;

public record DeviceTelemetry(string Name, string Value, DateTime Time, string DeviceId, string LocationId);
