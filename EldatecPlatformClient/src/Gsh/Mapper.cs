/*
 * Maps a device update request onto the full EldatecDevice record that the GSH client sends with
 * PUT.
 */
using Eldatec.Platform.Contracts.Gsh;

namespace Eldatec.Platform.Client.Gsh;

internal static class Mapper
{
    public static EldatecDevice ToEldatecDevice(this DeviceUpdateRequest request)
    {
        // Fields the request lacks are filled with an empty string, DeviceState.Unknown and
        // default values.
        return new EldatecDevice(
            request.DeviceId,
            request.DeviceType,
            request.DeviceName,
            request.LocationId,
            string.Empty,
            request.IpAddress,
            request.CurrentVersion,
            DeviceState.Unknown,
            default,
            default,
            default,
            default,
            request.TestMode);
    }
}
