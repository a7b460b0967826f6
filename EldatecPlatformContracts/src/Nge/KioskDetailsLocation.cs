/*
 * Location fields attached to kiosk details: identifiers, name, time zone, storage region,
 * connector, menu, catalog and loyalty references, and language codes.
 */
using System.Collections.Generic;

namespace Eldatec.Platform.Contracts.Nge;

/// <summary>
/// Location-specific details.
/// </summary>
public class KioskDetailsLocation
{
    public string LocationId { get; set; } = string.Empty;

    public string CompanyId { get; set; } = string.Empty;

    public string? LocationName { get; set; }

    public string? Timezone { get; set; }

    public string? StorageRegion { get; set; }

    public string? PosConnectorConfigurationId { get; set; }

    /// <summary>
    /// Both list properties start empty rather than null, so callers can enumerate or add without a
    /// null check; the single PosConnectorConfigurationId above is kept alongside this list.
    /// </summary>
    public List<string> PosConnectorConfigurationIds { get; set; } = new();

    public string? MenuId { get; set; }

    public string? CatalogId { get; set; }

    public string? LoyaltyConfigurationId { get; set; }

    public string? SnapshotSyncStrategy { get; set; }

    public bool HasEcmEnabled { get; set; }

    public List<string> AvailableLanguageCodes { get; set; } = new();
}
