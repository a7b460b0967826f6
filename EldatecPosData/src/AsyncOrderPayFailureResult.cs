/*
 * Pairs an optional order identifier with an optional error message.
 */
namespace Eldatec.Pos.Data;

public record AsyncOrderPayFailureResult
{
    public string? OrderId { get; set; }
    public string? ErrorMessage { get; set; }
}
