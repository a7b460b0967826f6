/*
 * Wraps a concession record, holding only an external identifier, inside a Data property.
 */
namespace Eldatec.Pos.Data;

public class OptionalPosOrderConcessionDto
{
    public PosOrderConcessionDto Data { get; set; }
}

public class PosOrderConcessionDto
{
    public string? ExternalId { get; set; }
}
