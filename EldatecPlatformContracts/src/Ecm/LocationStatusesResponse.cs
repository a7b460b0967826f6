/*
 * Page of location details with optional pagination info.
 */
using System.Collections.Generic;
using Eldatec.Platform.Contracts.Common;

namespace Eldatec.Platform.Contracts.Ecm;

public record LocationStatusesResponse
{
    public IEnumerable<LocationDetails> Items { get; init; } = [];
    public Pagination? Pagination { get; init; }

    /// <summary>
    /// Each access builds a new instance with no items and null pagination.
    /// </summary>
    public static LocationStatusesResponse Empty => new LocationStatusesResponse { Items = [] };
}
