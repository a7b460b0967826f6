using Eldatec.Platform.Client.Configuration;

using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

namespace Eldatec.Platform.Client.Common;

/// <summary>
/// Extensions for registering Gem events processing in the client.
/// </summary>
public static class GemEventsProcessorExtensions {
	#region Extensions

	/// <summary>
	/// Registers the emission settings, the background queue, and adds the hosted service.
	/// </summary>
	/// <param name="services">Service collection to extend.</param>
	/// <param name="configuration">
	/// Optional configuration source for the drain-tuning settings
	/// (<c>Platform:emission:*</c>). Variables left unset fall back to per-role defaults.
	/// </param>
	/// <returns>The same service collection for chaining.</returns>
	public static IServiceCollection AddGemEventsBackgroundService(this IServiceCollection services, IConfiguration? configuration = null) {
		// Configuration from the container takes precedence over the argument, which is used only
		// when none is registered; TryAdd keeps any settings the application registered earlier.
		services.TryAddSingleton(sp =>
			GemEmissionSettingsResolver.Resolve(
				sp.GetService<IConfiguration>() ?? configuration,
				sp.GetService<ILoggerFactory>()?.CreateLogger(typeof(GemEmissionSettingsResolver).FullName!)));

		// The queue is built from the same resolved settings singleton as the service, so its
		// capacity agrees with the logged value.
		services.TryAddSingleton(sp => new GemEventsQueue(sp.GetRequiredService<GemEmissionSettings>()));

		// TryAddEnumerable registers the hosted service only once even if this method is called
		// several times.
		services.TryAddEnumerable(ServiceDescriptor.Singleton<IHostedService, GemEventBackgroundService>());

		return services;
	}
	#endregion
}
