/*
 * Pairs an optional order identifier with an optional POS order token.
 */
namespace Eldatec.Pos.Data;

public record AsyncOrderPaySuccessResult
{
    public string? OrderId { get; set; }
    public string? PosOrderToken { get; set; }
}
