/*
 * An email request, adding a recipient and subject to the template and data of Request.
 */
namespace Eldatec.Platform.Contracts.Gcs;

public record Email : Request
{
    public string To { get; init; }
    public string Subject { get; init; }
}
