/*
 * Result of fetching a menu mapping: a success flag, a message and the mapping.
 */
namespace Eldatec.Pos.Data;

public class GetMenuMappingResponse
{
    public bool Success { get; set; }
    public string? Message { get; set; }
    /// <summary>
    /// Typed as object, so System.Text.Json reading it produces a JsonElement rather than a
    /// concrete mapping type.
    /// </summary>
    public object? MenuMapping { get; set; }
}
