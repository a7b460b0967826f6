/*
 * Registers one shared FeatureFlagService built from the configuration passed in here. The factory
 * ignores the service provider, so lookups never read any other IConfiguration the container
 * holds.
 */
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

namespace Pos.Common.FeatureFlags;

public static class FeatureFlagsServiceCollectionExtensions
{
    /// <summary>
    /// Registers <see cref="IFeatureFlagService"/> from <see cref="FeatureFlagService.SectionName"/>.
    /// </summary>
    public static IServiceCollection AddFeatureFlags(
        this IServiceCollection services,
        IConfiguration configuration)
    {
        services.AddSingleton<IFeatureFlagService>(_ => new FeatureFlagService(configuration));
        return services;
    }
}
