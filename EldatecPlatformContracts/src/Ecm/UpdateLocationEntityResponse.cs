/*
 * A response that holds a single id string, empty unless it is set.
 */
namespace Eldatec.Platform.Contracts.Ecm;

public record UpdateLocationEntityResponse
{
    public string Id { get; set; } = string.Empty;
}
