using System.Text.Json.Serialization;

namespace Eldatec.Platform.Contracts.Sentinel;

/// <summary>
/// Outcome of an offline reconciliation operation acked by a backend system after
/// receiving a <see cref="CommandDispatchRequest"/> and completing the operation.
/// A <see cref="Failed"/> ack drives the kiosk into CorrectionRequired; the
/// POS operator retries or voids from the reconciliation screen.
/// </summary>
/// <remarks>
/// Serialized as the JSON string name (not the underlying integer) so the
/// wire payload self-describes the outcome without cross-referencing the enum.
/// </remarks>
[JsonConverter(typeof(JsonStringEnumConverter))]
public enum AckStatus
{
    /// <summary>
    /// The backend system successfully processed the payment.
    /// </summary>
    Succeeded,

    /// <summary>
    /// The backend system failed to process the payment; the kiosk transitions
    /// to CorrectionRequired so the operator can retry or void.
    /// </summary>
    Failed,

    /// <summary>
    /// Processing was intentionally skipped by a backend policy rule.
    /// </summary>
    Skipped
}
