/*
 * Holds a list of media assets, each a record of media type, blob path, absolute URI and SHA-256
 * hash whose properties are settable only at construction or in an initializer; the set starts
 * with an empty list, so items can be added without a null check.
 */
using System.Collections.Generic;

namespace Eldatec.Pos.Data;

public class MediaSetDto
{
    public List<MediaAssetDto> MediaAssets { get; set; } = new List<MediaAssetDto>();
}

public record MediaAssetDto
{
    public MediaAssetDto(
        string MediaType,
        string MediaBlobPath,
        string MediaAbsoluteUri,
        string MediaSha256Hash)
    {
        this.MediaType = MediaType;
        this.MediaBlobPath = MediaBlobPath;
        this.MediaAbsoluteUri = MediaAbsoluteUri;
        this.MediaSha256Hash = MediaSha256Hash;
    }

    public string MediaType { get; init; }

    public string MediaBlobPath { get; init; }

    public string MediaAbsoluteUri { get; init; }

    public string MediaSha256Hash { get; init; }

    /// <summary>
    /// Lets a caller write var (type, path, uri, hash) = asset, with outputs in the same order as
    /// the constructor's parameters.
    /// </summary>
    public void Deconstruct(
        out string MediaType,
        out string MediaBlobPath,
        out string MediaAbsoluteUri,
        out string MediaSha256Hash)
    {
        MediaType = this.MediaType;
        MediaBlobPath = this.MediaBlobPath;
        MediaAbsoluteUri = this.MediaAbsoluteUri;
        MediaSha256Hash = this.MediaSha256Hash;
    }
};
