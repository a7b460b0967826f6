using System.Text.Json;
using System.Text.Json.Serialization;

using Microsoft.Extensions.DependencyInjection;

namespace Eldatec.Platform.Client.Configuration;

/// <summary>
/// Shared JSON serialization configuration registrations for the client.
/// </summary>
internal static class SerializerOptions {
	/// <summary>
	/// Canonical JSON serializer options for outbound request bodies. Exposed so payload builders
	/// can produce a byte-stable serialization for the idempotency request signature (the
	/// signature and the transmitted payload must hash identical bytes).
	/// </summary>
	public static JsonSerializerOptions WriteOptions { get; } = new() {
		DefaultIgnoreCondition = JsonIgnoreCondition.Never,
		PropertyNamingPolicy = JsonNamingPolicy.CamelCase,
		PropertyNameCaseInsensitive = true
	};

	/// <summary>
	/// Shared JSON serializer options; exposed so consumer applications can ensure consistent (de)serialization.
	/// </summary>
	public static JsonSerializerOptions ReadOptions { get; } = new() {
		DefaultIgnoreCondition = JsonIgnoreCondition.Never,
		PropertyNamingPolicy = JsonNamingPolicy.CamelCase,
		PropertyNameCaseInsensitive = true,
		Converters = { new JsonStringEnumConverter() }
	};

	/// <summary>
	/// Registers the default serializer options in the DI container.
	/// </summary>
	/// <param name="services">Service collection to extend.</param>
	/// <returns>The same service collection for chaining.</returns>
	public static IServiceCollection AddSerializerOptions(this IServiceCollection services) =>
		services.Configure<JsonSerializerOptions>(options => {
			// Only the settings read back from ReadOptions are copied onto the container's
			// options; anything else already configured on them is left as it is.
			options.DefaultIgnoreCondition = ReadOptions.DefaultIgnoreCondition;
			options.PropertyNamingPolicy = ReadOptions.PropertyNamingPolicy;
			// Converters are appended rather than replacing the list, so registering this twice
			// adds the string enum converter twice.
			options.PropertyNameCaseInsensitive = ReadOptions.PropertyNameCaseInsensitive;

			// Add the converters from ReadOptions
			foreach (var converter in ReadOptions.Converters)
				options.Converters.Add(converter);
		});
}
