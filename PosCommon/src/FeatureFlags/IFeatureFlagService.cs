namespace Pos.Common.FeatureFlags;

/// <summary>
/// Reads named feature flags. Implementations may back onto configuration (Api default)
/// or other sources.
/// </summary>
public interface IFeatureFlagService
{
    /// <summary>True/false for the flag, or false when missing/invalid.</summary>
    bool IsEnabled(string flagName);

    /// <summary>True/false for the flag, or <paramref name="defaultValue"/> when missing/invalid.</summary>
    bool IsEnabled(string flagName, bool defaultValue);
}
