/*
 * Request naming a catalog and organization, with an optional list of menu item ids.
 */
using System.ComponentModel.DataAnnotations;

namespace Eldatec.Platform.Contracts.Gms;

public record MenuItemsRequest
{
    /// <summary>
    /// Required rejects empty strings, so these defaults fail validation until set.
    /// </summary>
    [Required]
    public string CatalogId { get; init; } = string.Empty;
    [Required]
    public string OrganizationId { get; init; } = string.Empty;
    public IEnumerable<string> MenuItemIds { get; init; } = Enumerable.Empty<string>();
}
