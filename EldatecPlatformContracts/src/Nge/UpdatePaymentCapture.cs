namespace Eldatec.Platform.Contracts.Nge;

/// <summary>
/// Order-level wrapper for settlement results. Strings default to empty and the list to an empty
/// collection, so a missing JSON field never leaves a null on these members.
/// </summary>
public record SettlementTransaction
{
    /// <summary>
    /// Eldatec Id for the order
    /// </summary>
    public string OrderId { get; init; } = string.Empty;

    /// <summary>
    /// Eldatec Location Id
    /// </summary>
    public string LocationId { get; init; } = string.Empty;

    /// <summary>
    /// Kiosk Id
    /// </summary>
    public string KioskId { get; init; } = string.Empty;

    /// <summary>
    /// Business date of the order, from the Eldatec ordering system's perspective
    /// </summary>
    public DateTime BusinessDate { get; init; }

    /// <summary>
    /// Order date from the ordering system's perspective.
    /// </summary>
    public DateTime OrderDate { get; init; }

    /// <summary>
    /// Payment transactions for the order
    /// </summary>
    public IReadOnlyList<PaymentTransaction> PaymentTransactions { get; init; } = [];
}

/// <summary>
/// One payment against an order. The four required members must be set when the record is created,
/// so a deserialized object is missing none of them. Amount carries the direction: 25.00 is a
/// payment and -25.00 a refund of it.
/// </summary>
public record PaymentTransaction
{
    /// <summary>
    /// Eldatec Payment Integration Id (Use Eldatec Payment Integration Id instead of the Customer's Terminal Id)
    /// </summary>
    public required string PaymentIntegrationId { get; init; }

    /// <summary>
    /// Transaction Id / RRN for the specific payment used to fulfill the order
    /// </summary>
    public required string TransactionId { get; init; }

    /// <summary>
    /// Name of the payment method e.g Credit Card / Loyalty
    /// </summary>
    public required string PaymentMethod { get; init; }

    /// <summary>
    /// Amount of the payment. Should be positive/non-negative to represent payment,
    /// negative for refund.
    /// </summary>
    public required decimal Amount { get; init; }

    /// <summary>
    /// Payment transaction status
    /// </summary>
    public string Status { get; init; } = string.Empty;

    /// <summary>
    /// Capture information in oficial/final state for the payment transaction
    /// </summary>
    public CaptureDetails? CaptureDetails { get; init; }

    /// <summary>
    /// Settlement information in oficial/final state for the payment transaction
    /// </summary>
    public SettlementDetails? SettlementDetails { get; init; }
}

/// <summary>
/// Final settlement result for one payment. Status is a free string, so values are compared as text
/// and not checked against a fixed set.
/// </summary>
public record SettlementDetails
{
    /// <summary>
    /// Settlement transaction Id assigned by Eldatec Payment Service
    /// </summary>
    public required string Id { get; init; }

    /// <summary>
    /// Settlement status: Pending/Succeeded/Failed
    /// </summary>
    public required string Status { get; init; }

    /// <summary>
    /// Detailed message corresponding to the result status
    /// </summary>
    public string? ResultMessage { get; init; }
}

/// <summary>
/// Final capture result for one payment. UpdatedOn is required, but nothing here fixes its
/// DateTimeKind, so producers and consumers have to agree whether it is UTC.
/// </summary>
public record CaptureDetails
{
    /// <summary>
    /// Capture result code: Processing/Success/Failed
    /// </summary>
    public required string ResultCode { get; init; }

    /// <summary>
    /// Result code description message
    /// </summary>
    public string? ResultMessage { get; init; }

    /// <summary>
    /// Timestamp that the capture transaction was made
    /// </summary>
    public required DateTime UpdatedOn { get; init; }
}

/// <summary>
/// Like SettlementTransaction but without kiosk and date fields. Both records reuse
/// PaymentTransaction, so a change to that shape affects capture and settlement alike.
/// </summary>
public record CaptureTransaction
{
    /// <summary>
    /// Eldatec Id for the order
    /// </summary>
    public string OrderId { get; init; } = string.Empty;

    /// <summary>
    /// Eldatec Location Id
    /// </summary>
    public string LocationId { get; init; } = string.Empty;

    /// <summary>
    /// Payment transactions for the order
    /// </summary>
    public IReadOnlyList<PaymentTransaction> PaymentTransactions { get; init; } = [];
}

/// <summary>
/// Both ids are required, and the empty-string initializers are overwritten whenever an object is
/// built. An empty transaction list is still a valid request.
/// </summary>
public record UpdatePaymentCaptureRequest
{
    /// <summary>
    /// Eldatec Location Id
    /// </summary>
    public required string LocationId { get; init; } = string.Empty;

    /// <summary>
    /// Eldatec Order Id from the point of sale system
    /// </summary>
    public required string OrderId { get; init; } = string.Empty;

    /// <summary>
    /// Payment transactions for the order
    /// </summary>
    public IReadOnlyList<PaymentTransaction> PaymentTransactions { get; init; } = [];
}

/// <summary>
/// Success reports the outcome. Message is optional, so a reply without it is still well-formed.
/// </summary>
public record UpdatePaymentCaptureResponse
{
    /// <summary>
    /// Indicate whether the payment capture has been successfully updated
    /// </summary>
    public required bool Success { get; init; }

    /// <summary>
    /// Result message
    /// </summary>
    public string? Message { get; init; }
}
