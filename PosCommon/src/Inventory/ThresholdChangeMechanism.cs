namespace Pos.Common.Inventory;

/// <summary>
/// How quickly a threshold-driven sold-out change reaches listings and carts.
/// </summary>
public enum ThresholdChangeMechanism
{
    /// <summary>Pull sync — max propagation delay (tenant cron).</summary>
    Sync,

    /// <summary>Pre-order validate / cart upload (default: no cron, no webhook).</summary>
    OrderValidate,

    /// <summary>Near-real-time.</summary>
    Webhook
}
