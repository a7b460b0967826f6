/*
 * An immutable record pairing a version with a product version, compared by value.
 */
using System;

namespace Microsoft.Extensions.DependencyInjection;

public record VersionResponse(string Version, string ProductVersion);
