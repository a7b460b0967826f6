/*
 * ILogger that sends every message to Application Insights through a TelemetryClient, with custom
 * dimensions attached. Subclasses supply JWT claims and path/query parameters. Log copies selected
 * claims first, adds URL parameters only for keys not yet present, picks an operation name, and
 * then sends either a trace or an exception. ExtractParams is a helper that lets subclasses turn a
 * URL into those parameters.
 */
using Eldatec.Platform.Core.Common.Extensions;
using Eldatec.Platform.Core.Common.Version;
using Microsoft.ApplicationInsights;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Text.RegularExpressions;

namespace Eldatec.Platform.Core.Logging
{
    public abstract class CustomDimensionsLoggerBase : ILogger
    {
        /// <summary>
        /// Prefers the informational version and falls back to the assembly version; it stays null
        /// when neither is available.
        /// </summary>
        protected readonly string applicationVersion;
        protected readonly TelemetryClient telemetryClient;

        /// <summary>
        /// May return null, in which case Log skips all claim-derived dimensions.
        /// </summary>
        public abstract IDictionary<string, string>? GetJwtClaims();

        protected CustomDimensionsLoggerBase(TelemetryClient telemetryClient)
        {
            this.telemetryClient = telemetryClient ?? throw new ArgumentNullException(nameof(telemetryClient));
            applicationVersion = VersionHelper.GetProductVersion() ?? VersionHelper.GetVersion();
        }

        /// <summary>
        /// By default no URL-derived dimensions are added.
        /// </summary>
        public virtual IDictionary<string, string> GetPathAndQueryParameters() => ImmutableDictionary<string, string>.Empty;

        public void Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception? exception, Func<TState, Exception?, string> formatter)
        {
            if (formatter == null)
                return;
            // IsEnabled always returns true, so only a null formatter stops logging.
            if (!IsEnabled(logLevel))
                return;

            var message = formatter(state, exception);
            var customDimensions = new Dictionary<string, string>();

            var jwtClaims = GetJwtClaims();
            if (jwtClaims != null)
            {
                // Only a fixed set of claims is copied, and every other claim is ignored.
                if (jwtClaims.TryGetValue("locationId", out var locationId))
                    customDimensions["locationId"] = locationId;

                if (jwtClaims.TryGetValue("companyId", out var companyId))
                    customDimensions["companyId"] = companyId;

                if (jwtClaims.TryGetValue("kioskId", out var kioskId))
                    customDimensions["kioskId"] = kioskId;

                // The "auth0|" prefix is stripped from the subject, so "auth0|123" becomes "123";
                // a null subject becomes an empty string.
                if (jwtClaims.TryGetValue("sub", out var userId))
                    customDimensions["userId"] = userId?.Replace("auth0|", string.Empty) ?? string.Empty;

                if (jwtClaims.TryGetValue("https://eldatec.com/name", out var userName))
                    customDimensions["userName"] = userName;
            }

            var pathAndQueryParameters = GetPathAndQueryParameters();
            // URL values never overwrite claim values, so a locationId claim beats one parsed from
            // the path. Keys such as organizationId and catalogId come only from the URL.
            if (pathAndQueryParameters != null)
                foreach (var kvp in pathAndQueryParameters)
                    if (!customDimensions.ContainsKey(kvp.Key))
                        customDimensions[kvp.Key] = kvp.Value;

            string? functionName = null;
            // Searches structured log state for a FunctionName entry, ignoring case and stopping
            // at the first match.
            if (state is IEnumerable<KeyValuePair<string, object>> pairs)
                foreach (var field in pairs)
                    if (string.Equals(field.Key, "FunctionName", StringComparison.OrdinalIgnoreCase))
                    {
                        functionName = field.Value?.ToString();
                        break;
                    }

            // These are set on the client's shared context, so they also apply to later telemetry
            // from the same client until the next Log call overwrites them.
            telemetryClient.Context.Component.Version = applicationVersion;
            // Falls back to the event id's name, which may be null.
            telemetryClient.Context.Operation.Name = functionName ?? eventId.Name;

            // Exceptions are tracked with the dimensions only; the formatted message and log level
            // are not sent with them.
            if (exception == null)
                telemetryClient.TrackTrace(message, logLevel.ToSeverityLevel(), customDimensions);
            else
                telemetryClient.TrackException(exception, customDimensions);
        }

        public bool IsEnabled(LogLevel logLevel) => true;

        /// <summary>
        /// Scopes are not supported; callers get null and no scope state reaches the telemetry.
        /// </summary>
        public IDisposable? BeginScope<TState>(TState state) => null;

        /// <summary>
        /// Each pattern captures the text after its marker up to the next '/', '?', '&amp;', '#' or
        /// whitespace, ignoring case and taking the first occurrence. Later checks overwrite
        /// earlier ones, so query values beat path values. For example,
        /// ".../organization/5/location/7?companyId=9" gives organizationId 9 and locationId 7.
        /// </summary>
        protected IDictionary<string, string> ExtractParams(Uri uri)
        {
            var fullUrl = uri.AbsoluteUri;

            Match GetPathMatch(string value) => Regex.Match(fullUrl ?? string.Empty, value + @"([^/?&#\s]+)", RegexOptions.IgnoreCase);

            var parameters = new Dictionary<string, string>();

            var orgMatch = GetPathMatch("/organization/");
            if (orgMatch.Success)
                parameters["organizationId"] = orgMatch.Groups[1].Value;

            var companyMatch = GetPathMatch("/company/");
            // A /company/ segment is stored under organizationId, replacing any /organization/
            // value.
            if (companyMatch.Success)
                parameters["organizationId"] = companyMatch.Groups[1].Value;

            var locationMatch = GetPathMatch("/location/");
            if (locationMatch.Success)
                parameters["locationId"] = locationMatch.Groups[1].Value;

            var catalogMatch = GetPathMatch("/catalog/");
            if (catalogMatch.Success)
                parameters["catalogId"] = catalogMatch.Groups[1].Value;

            var deviceMatch = GetPathMatch("/device/");
            // Stored as kioskId, the same key as the kioskId claim, which takes precedence in Log.
            if (deviceMatch.Success)
                parameters["kioskId"] = deviceMatch.Groups[1].Value;

            var organizationIdMatch = GetPathMatch("organizationId=");
            if (organizationIdMatch.Success)
                parameters["organizationId"] = organizationIdMatch.Groups[1].Value;

            var companyIdMatch = GetPathMatch("companyId=");
            // companyId= also writes organizationId and, being checked later, overrides
            // organizationId=.
            if (companyIdMatch.Success)
                parameters["organizationId"] = companyIdMatch.Groups[1].Value;

            var locationIdMatch = GetPathMatch("locationId=");
            if (locationIdMatch.Success)
                parameters["locationId"] = locationIdMatch.Groups[1].Value;

            var catalogIdMatch = GetPathMatch("catalogId=");
            if (catalogIdMatch.Success)
                parameters["catalogId"] = catalogIdMatch.Groups[1].Value;

            var deviceIdMatch = GetPathMatch("deviceId=");
            if (deviceIdMatch.Success)
                parameters["kioskId"] = deviceIdMatch.Groups[1].Value;

            var posConnectorConfigurationIdMatch = GetPathMatch("posConnectorConfigurationId=");
            if (posConnectorConfigurationIdMatch.Success)
                parameters["posConnectorConfigurationId"] = posConnectorConfigurationIdMatch.Groups[1].Value;

            return parameters;
        }
    }
}
