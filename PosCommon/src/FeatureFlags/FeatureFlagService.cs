/*
 * Answers feature-flag lookups by reading string values under the FeatureFlags configuration
 * section and parsing them as booleans. The one-argument overload defaults to false. The
 * two-argument overload returns the caller's default for a blank flag name, a missing key, or a
 * value that bool.TryParse rejects.
 */
using Microsoft.Extensions.Configuration;

namespace Pos.Common.FeatureFlags;

/// <summary>
/// Api default: reads <c>FeatureFlags:{Name}</c> from application configuration.
/// </summary>
public sealed class FeatureFlagService : IFeatureFlagService
{
    public const string SectionName = "FeatureFlags";

    private readonly IConfiguration _configuration;

    public FeatureFlagService(IConfiguration configuration)
    {
        _configuration = configuration ?? throw new ArgumentNullException(nameof(configuration));
    }

    public bool IsEnabled(string flagName)
        => IsEnabled(flagName, defaultValue: false);

    public bool IsEnabled(string flagName, bool defaultValue)
    {
        if (string.IsNullOrWhiteSpace(flagName))
        {
            return defaultValue;
        }

        var raw = _configuration.GetSection(SectionName)[flagName];
        // Accepts "true" or "false" in any letter case, so "True" works, while "1" or "yes" fall
        // back to the default.
        return bool.TryParse(raw, out var parsed) ? parsed : defaultValue;
    }
}
