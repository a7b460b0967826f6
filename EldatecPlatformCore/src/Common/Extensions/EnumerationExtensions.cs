/*
 * Small extension helpers for mapping logging levels to telemetry severity, checking sequences for
 * null or empty, building a query string from key/value pairs, and looking up dictionary entries
 * with a fallback.
 */
using Microsoft.ApplicationInsights.DataContracts;
using Microsoft.Extensions.Logging;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Eldatec.Platform.Core.Common.Extensions
{
    public static class EnumerationExtensions
    {
        /// <summary>
        /// Debug maps to Verbose; Trace, None and any other unlisted level fall through to
        /// Information.
        /// </summary>
        public static SeverityLevel ToSeverityLevel(this LogLevel logLevel) => logLevel switch
        {
            LogLevel.Critical => SeverityLevel.Critical,
            LogLevel.Debug => SeverityLevel.Verbose,
            LogLevel.Error => SeverityLevel.Error,
            LogLevel.Warning => SeverityLevel.Warning,
            _ => SeverityLevel.Information,
        };

        public static bool IsNullOrEmpty<T>(this IEnumerable<T>? collection) => collection == null || !collection.Any();

        public static string ToQueryString(this IEnumerable<KeyValuePair<string, string>> collection)
        {
            var sb = new StringBuilder();

            foreach (var (key, value) in collection)
            {
                // The first pair gets "?" and later pairs get "&", so [(a,1),(b,2)] gives
                // "?a=1&b=2". Keys and values are appended as given, and empty input yields an
                // empty string.
                sb.Append(sb.Length == 0 ? "?" : "&");
                sb.Append($"{key}={value}");
            }

            return sb.ToString();
        }

        /// <summary>
        /// The default is returned only when the key is absent; a key that is present but mapped to
        /// null still returns null.
        /// </summary>
        public static TVal? GetValue<TKey, TVal>(this IDictionary<TKey, TVal?> dictionary, TKey key, TVal? defaultValue = default) where TKey : notnull =>
            !dictionary.TryGetValue(key, out var value) ? defaultValue : value;
    }
}
