using System;
using Microsoft.Extensions.Configuration;

namespace Pos.PixelPoint.Core;

/// <summary>
/// Resolves the PixelPoint EOD SQL connection string from agent configuration.
///
/// The Windows agent is built and installed by the POS (its appsettings.json is never shipped to
/// the POS by this repo), so runtime environment variables / config files are useless -- we inject
/// the PixelPoint database connection string into appsettings.json at BUILD time via the
/// PIXELPOINT_DB_CONNECTIONSTRING GitHub secret (see .github/workflows).
///
/// The key is therefore part of the agent's normal configuration (e.g. "PixelPoint": { ... } or a
/// flat "PixelPoint:DbConnectionString" key), resolved through IConfiguration exactly like the POS
/// connection string:
/// { "PixelPoint": { "DbConnectionString": "Server=...;Database=CoreSales;User Id=...;Password=..." } }
/// </summary>
public static class PixelPointDbConnection
{
    /// <summary>
    /// Documented configuration key path for the PixelPoint SQL connection string. The
    /// PIXELPOINT_DB_CONNECTIONSTRING GitHub secret is projected onto this key at build time.
    /// </summary>
    public const string ConfigurationKey = "PixelPoint:DbConnectionString";

    /// <summary>
    /// A null lookup from IConfiguration, as for an absent key, reaches Resolve and throws there.
    /// </summary>
    public static string FromConfiguration(IConfiguration configuration)
        => Resolve(configuration[ConfigurationKey]);

    /// <summary>
    /// Blank, whitespace-only and any value starting with "YOUR_" (ordinal, so case-sensitive)
    /// count as unset; "your_..." would pass through unchanged.
    /// </summary>
    internal static string Resolve(string? value)
    {
        // A missing key or the { "BuildTimeValue": "YOUR_..._HERE" } placeholder sentinel means
        // "not configured" and must surface as a clear error rather than an opaque SqlException.
        if (string.IsNullOrWhiteSpace(value) || value.StartsWith("YOUR_", StringComparison.Ordinal))
        {
            // Thrown on every call while unset rather than cached or defaulted, so each caller
            // fails fast here instead of on an opaque SqlException; the message names the key and
            // the secret to fill.
            throw new InvalidOperationException(
                $"PixelPoint SQL connection string is not configured. Expected configuration key " +
                $"'{ConfigurationKey}' in the agent's appsettings.json. This value is injected at build time " +
                $"from the PIXELPOINT_DB_CONNECTIONSTRING secret.");
        }

        // Returned as read, untrimmed and unvalidated beyond the placeholder check.
        return value;
    }
}
