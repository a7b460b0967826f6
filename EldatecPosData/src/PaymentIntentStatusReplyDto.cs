using System;
using Eldatec.Pos.Data;

namespace Eldatec.Pos.Data;

/// <summary>
/// Reply to a payment intent status request. It echoes the TrackingParam from the request.
/// </summary>
public class PaymentIntentStatusReplyDto
{
    /// <summary>
    /// TrackingParam (Guid/POS session). Sent by POS during request
    /// </summary>
    public string TrackingParam { get; set; }

    /// <summary>
    /// Payment intent identifier
    /// </summary>
    public string PaymentIntentId { get; set; }

    /// <summary>
    /// Payment Status
    /// </summary>
    public PaymentIntentStatus Status { get; set; }

    /// <summary>
    /// Optional. Only if updated in the PaymentIntent partially within this transaction window
    /// </summary>
    public string? CustomerEmail { get; set; }

    /// <summary>
    /// Amount is nullable: null means no amount was reported, which is different from 0.
    /// </summary>
    public int? Amount { get; set; }

    /// <summary>
    /// Currency code; null when no amount is reported.
    /// </summary>
    public string? Currency { get; set; }

    /// <summary>
    /// New Clover Order Id (Moolah WillBeAccepted/Accepted when restaurant is live)
    /// </summary>
    public string? MoolahOrderId { get; set; }

    /// <summary>
    /// Created order Id. Not yet available in Clover in the first phase (ClearAccepted/Accepted)
    /// </summary>
    public string? OrderId { get; set; }
}
