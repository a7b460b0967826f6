/*
 * Shared string values, declared static readonly so that assemblies using them read the value at
 * runtime instead of embedding a copy.
 */
namespace Eldatec.Platform.Contracts.Common;

public static class Constants
{
    public static readonly string Undefined = "UNDEFINED";
    public static readonly string EcoSettingsSentinel = "eco.settings.sentinel";
    public static readonly string EcoKeyvaultUrl = "eco.keyvault.url";
}
