/*
 * Carries an assembly version and a product version string, both possibly null.
 */
namespace Eldatec.Platform.Core.Common.Version
{
    public record VersionResponse
    {
        public string? Version { get; set; }

        public string? ProductVersion { get; set; }
    }
}
