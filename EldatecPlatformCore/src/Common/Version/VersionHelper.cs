/*
 * Reads version strings from the entry assembly: the assembly version, or the informational
 * version attribute. Either returns null when there is no entry assembly or the value is absent.
 */
using System.Reflection;

namespace Eldatec.Platform.Core.Common.Version
{
    public static class VersionHelper
    {
        public static string? GetVersion() => Assembly.GetEntryAssembly()?.GetName()?.Version?.ToString();

        public static string? GetProductVersion()
        {
            var entry = Assembly.GetEntryAssembly();

            if (entry == null)
                return null;

            return entry.GetCustomAttribute<AssemblyInformationalVersionAttribute>()?.InformationalVersion;
        }
    }
}
