/*
 * Order figures for one kiosk: counts by status, a failure rate, a start and end time, and a list
 * of sample orders built from KioskDetailsOrderSample.
 */
using System;
using System.Collections.Generic;

namespace Eldatec.Platform.Contracts.Nge;

/// <summary>
/// Order metrics for a kiosk.
/// </summary>
public class KioskDetailsOrderMetrics
{
    public int TotalOrders { get; set; }

    public DateTime? LastOrderDate { get; set; }

    public int SubmittedCount { get; set; }

    public int FailedCount { get; set; }

    public int PendingCount { get; set; }

    public double FailureRate { get; set; }

    public DateTime WindowStart { get; set; }

    public DateTime WindowEnd { get; set; }

    /// <summary>
    /// Starts as an empty list, not null, so it can be enumerated directly.
    /// </summary>
    public List<KioskDetailsOrderSample> RecentOrders { get; set; } = new();
}

/// <summary>
/// Recent order information.
/// </summary>
public class KioskDetailsOrderSample
{
    public string OrderId { get; set; } = string.Empty;

    public DateTime OrderDate { get; set; }

    public string? OrderType { get; set; }

    public string? OrderTypeLabel { get; set; }

    public double Total { get; set; }

    /// <summary>
    /// Status is a plain string defaulting to empty rather than an enum, so any value is accepted.
    /// </summary>
    public string PosSubmissionStatus { get; set; } = string.Empty;

    public bool IsTestOrder { get; set; }
}
