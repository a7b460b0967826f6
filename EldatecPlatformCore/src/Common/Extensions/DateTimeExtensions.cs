/*
 * Formats date values as ISO 8601 UTC text with milliseconds and a trailing Z.
 */
using System;

namespace Eldatec.Platform.Core.Common.Extensions
{
    public static class DateTimeExtensions
    {
        //https://en.wikipedia.org/wiki/ISO_8601
        public static string ToIso8601(this DateTime value) => (value.Kind == DateTimeKind.Local ? value.ToUniversalTime() : value).ToString("yyyy-MM-ddTHH:mm:ss.fffZ");
        /// <summary>
        /// The offset is applied first, so 10:00 at +02:00 prints as 08:00.
        /// </summary>
        public static string ToIso8601(this DateTimeOffset value) => value.UtcDateTime.ToString("yyyy-MM-ddTHH:mm:ss.fffZ");
    }
}
