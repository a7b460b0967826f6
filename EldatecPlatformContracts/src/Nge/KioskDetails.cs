/*
 * Plain data classes describing one kiosk, with no behavior of their own. KioskDetailsKiosk holds
 * identity and activation fields and nests an optional KioskDetailsDeviceInfo and an optional
 * KioskDetailsDatasets. KioskDetailsDatasets holds up to two KioskDetailsDatasetEntry values, one
 * for the kiosk dataset and one for the menu dataset. KioskDetailsConfiguration stands apart as a
 * summary of hardware counts and flags.
 */
using System;

namespace Eldatec.Platform.Contracts.Nge;

/// <summary>
/// Kiosk-specific details.
/// </summary>
public class KioskDetailsKiosk
{
    /// <summary>
    /// Non-nullable strings start as empty, so a new instance never holds null here, unlike the
    /// nullable strings below.
    /// </summary>
    public string KioskId { get; set; } = string.Empty;

    public string Name { get; set; } = string.Empty;

    public string? KioskHardwareId { get; set; }

    public string? KioskMode { get; set; }

    public string? KioskLogging { get; set; }

    /// <summary>
    /// Plain bool, so it reads false when never set; KioskActivation is a separate nullable string.
    /// </summary>
    public bool Activated { get; set; }

    public string? KioskActivation { get; set; }

    public string? MacAddress { get; set; }

    /// <summary>
    /// Nullable, so null means the value was not supplied, which is distinct from false.
    /// </summary>
    public bool? IsGhostKiosk { get; set; }

    public KioskDetailsDeviceInfo? DeviceDetails { get; set; }

    /// <summary>
    /// Either dataset slot inside can be null on its own.
    /// </summary>
    public KioskDetailsDatasets? ActivatedDatasets { get; set; }

    public DateTime? LastSync { get; set; }

    public DateTime? LastRequestTime { get; set; }

    public DateTime? CreatedOn { get; set; }

    public DateTime? ModifiedOn { get; set; }
}

/// <summary>
/// Kiosk device information.
/// </summary>
public class KioskDetailsDeviceInfo
{
    public string? AppVersion { get; set; }

    public string? DeviceType { get; set; }

    public string? SerialNumber { get; set; }

    public DateTime? LastLoginTime { get; set; }

    public bool TestMode { get; set; }
}

/// <summary>
/// Activated datasets for a kiosk.
/// </summary>
public class KioskDetailsDatasets
{
    public KioskDetailsDatasetEntry? KioskDataset { get; set; }

    public KioskDetailsDatasetEntry? MenuDataset { get; set; }
}

/// <summary>
/// Information about an activated dataset entry.
/// </summary>
public class KioskDetailsDatasetEntry
{
    public string PlanId { get; set; } = string.Empty;

    public string SnapshotId { get; set; } = string.Empty;

    public string SnapshotName { get; set; } = string.Empty;

    /// <summary>
    /// Non-nullable, so an entry that never had this set holds DateTime.MinValue;
    /// DeploymentDatasetInfo.ActivatedOn is nullable instead.
    /// </summary>
    public DateTime ActivatedOn { get; set; }
}

/// <summary>
/// Hardware configuration summary for a kiosk.
/// </summary>
public class KioskDetailsConfiguration
{
    public int PrinterCount { get; set; }

    public int PaymentIntegrationCount { get; set; }

    public int TaxComplianceIntegrationCount { get; set; }

    public bool HasScannerConfiguration { get; set; }

    public bool HasLightsConfiguration { get; set; }

    /// <summary>
    /// These three flags are nullable, unlike the Has flags above, so null separates not set from
    /// false.
    /// </summary>
    public bool? BuiltInPrinterDisabled { get; set; }

    public bool? BuiltInScannerDisabled { get; set; }

    public bool? DieboldLightsEnabled { get; set; }
}
