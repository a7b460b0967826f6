/*
 * Geographic point as two doubles, longitude and latitude, both settable after construction.
 */
namespace Eldatec.Platform.Contracts.Prinolor.Common;

public record Coordinates
{
    public double Longitude { get; set; }
    public double Latitude { get; set; }
}
