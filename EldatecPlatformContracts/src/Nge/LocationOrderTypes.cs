using System.Collections.Generic;

namespace Eldatec.Platform.Contracts.Nge;

/// <summary>
/// Response containing a list of location order types.
/// </summary>
public class GetLocationOrderTypesResponse
{
    /// <summary>
    /// Starts empty, so a location with no order types yields an empty list rather than null.
    /// </summary>
    public List<LocationOrderType> OrderTypes { get; set; } = new();
}

/// <summary>
/// Location order type.
/// </summary>
public class LocationOrderType
{
    public string Id { get; set; } = string.Empty;

    public string DisplayName { get; set; } = string.Empty;
}
