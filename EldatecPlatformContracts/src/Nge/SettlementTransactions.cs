using System.Collections.Generic;

namespace Eldatec.Platform.Contracts.Nge;

/// <summary>
/// Request to retrieve settlement transactions.
/// </summary>
public record GetSettlementTransactionsRequest
{
    /// <summary>
    /// The settlement date.
    /// </summary>
    public required string SettlementDate { get; init; }

    /// <summary>
    /// The payment service provider.
    /// </summary>
    public required string Provider { get; init; }
}

/// <summary>
/// Response containing settlement transactions.
/// </summary>
public record GetSettlementTransactionsResponse
{
    /// <summary>
    /// Gets the list of settlement transactions.
    /// </summary>
    public IReadOnlyList<SettlementTransaction> Transactions { get; init; } = [];

    /// <summary>
    /// Gets any error message if retrieval failed.
    /// </summary>
    public string? ErrorMessage { get; init; }

    /// <summary>
    /// Gets the settlement date that was requested.
    /// </summary>
    public required string SettlementDate { get; init; }

    /// <summary>
    /// Gets the provider that was queried.
    /// </summary>
    public required string Provider { get; init; }
}
