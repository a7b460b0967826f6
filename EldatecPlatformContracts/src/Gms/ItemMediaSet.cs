/*
 * Describes an item's media as one listing image, given by its blob asset id and URL.
 */
namespace Eldatec.Platform.Contracts.Gms;

public record ItemMediaSet
{
    public BlobMediaAsset ListingImage { get; init; } = null!;
}

public record BlobMediaAsset
{
    public string AssetId { get; init; } = null!;
    public string AssetUrl { get; init; } = null!;
}
