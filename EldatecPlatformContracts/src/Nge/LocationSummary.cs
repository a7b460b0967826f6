/*
 * Summary of a location: identity, time zone, catalog and menu references, inheritance settings,
 * connector ids, demo features, and the kiosk and menu datasets active there. DatasetsInfo holds
 * two optional DeploymentDatasetInfo entries whose fields are all nullable, unlike
 * KioskDetailsDatasetEntry.
 */
using System;
using System.Collections.Generic;

namespace Eldatec.Platform.Contracts.Nge;

/// <summary>
/// Location summary.
/// </summary>
public class LocationSummary
{
    public string? LocationId { get; set; }

    public string? CompanyId { get; set; }

    public string? Timezone { get; set; }

    public string? Name { get; set; }

    /// <summary>
    /// Null when no inheritance info is given; when present, each Inherit flag defaults to false.
    /// </summary>
    public LocationInheritanceInfo? LocationInheritance { get; set; }

    public string? CatalogId { get; set; }

    public string? MenuId { get; set; }

    public DatasetsInfo? ActivatedDatasets { get; set; }

    public string? PosConnectorConfigurationId { get; set; }

    /// <summary>
    /// Both lists start empty rather than null, so they can be enumerated without a null check.
    /// </summary>
    public List<string> PosConnectorConfigurationIds { get; set; } = new();

    public string? SmartMenuConfigurationId { get; set; }

    public bool HasEcmEnabled { get; set; }

    public List<LocationDemoFeaturesEnum> DemoFeatures { get; set; } = new();
}

/// <summary>
/// Location inheritance settings.
/// </summary>
public class LocationInheritanceInfo
{
    public string? ParentLocationId { get; set; }

    public bool InheritMenu { get; set; }

    public bool InheritTheme { get; set; }

    public bool InheritKioskSettings { get; set; }
}

/// <summary>
/// Dataset deployment information.
/// </summary>
public class DeploymentDatasetInfo
{
    public string? PlanId { get; set; }

    public string? SnapshotId { get; set; }

    public string? SnapshotName { get; set; }

    /// <summary>
    /// Nullable, so an entry can exist without an activation time.
    /// </summary>
    public DateTime? ActivatedOn { get; set; }
}

/// <summary>
/// Activated datasets for a location.
/// </summary>
public class DatasetsInfo
{
    public DeploymentDatasetInfo? KioskDataset { get; set; }

    public DeploymentDatasetInfo? MenuDataset { get; set; }
}
