/*
 * Health endpoint body pairing an optional health report with version info. Version is rebuilt
 * from the entry assembly on every read, not stored.
 */
using Eldatec.Platform.Core.Common.Version;
using Microsoft.Extensions.Diagnostics.HealthChecks;

namespace Eldatec.Platform.Core.Health
{
    public record HealthCheckResponse
    {
        public HealthReport? HealthReport { get; init; }

        public VersionResponse Version => new()
        {
            ProductVersion = VersionHelper.GetProductVersion(),
            Version = VersionHelper.GetVersion(),
        };
    }
}
