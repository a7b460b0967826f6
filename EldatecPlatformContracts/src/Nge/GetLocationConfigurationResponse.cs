/*
 * Holds the identifiers configured for one location and a boolean flag; only LocationId is
 * init-only and defaults to empty.
 */
using System.Text.Json.Serialization;

namespace Eldatec.Platform.Contracts.Nge;

public record GetLocationConfigurationResponse {
    public string LocationId { get; init; } = string.Empty;

    public string PosConnectorConfigurationId { get; set; }

    public string CatalogId { get; set; }

    public string MenuId { get; set; }

    public bool HasEcmEnabled { get; set; }
}
