/*
 * Artifact carrying a list of channels, with a factory that builds a placeholder instance that has
 * no channels and empty identifiers.
 */
using System.Diagnostics.CodeAnalysis;

namespace Eldatec.Pos.Client.Models;

public record ChannelsArtifact : Artifact
{
    public required List<Channel> Channels { get; init; }

    /// <summary>
    /// A null configuration id becomes an empty string, while a null message stays null.
    /// </summary>
    public static ChannelsArtifact Empty(string? posConnectorConfigurationId = null, string? message = null)
    {
        return new ChannelsArtifact()
        {
            Id = string.Empty,
            Message = message,
            PosConnectorConfigurationId = posConnectorConfigurationId ?? string.Empty,
            PosSnapshotGroupId = string.Empty,
            Channels = [],
        };
    }
}
