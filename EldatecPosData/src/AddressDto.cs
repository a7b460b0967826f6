/*
 * Immutable postal address record with init-only properties; every field except the second address
 * line must be set when the record is created.
 */
namespace Eldatec.Pos.Data;

public record AddressDto
{
    public required string AddressLine1 { get; init; }
    public string? AddressLine2 { get; init; }
    public required string City { get; init; }
    public required string State { get; init; }
    public required string PostalCode { get; init; }
    public required string Country { get; init; }
}
