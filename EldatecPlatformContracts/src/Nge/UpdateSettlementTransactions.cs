namespace Eldatec.Platform.Contracts.Nge;

/// <summary>
/// Request to store the settlement transactions of one date and provider.
/// </summary>
public record UpdateSettlementTransactionsRequest
{
    public required string SettlementDate { get; init; }

    public required string Provider { get; init; }

    public IReadOnlyList<SettlementTransaction> Transactions { get; init; } = [];
}

public record UpdateSettlementTransactionsResponse
{
    public int UpdatedCount { get; init; }

    public string? ErrorMessage { get; init; }
}
