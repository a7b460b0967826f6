/*
 * Logger tied to the current HTTP request. Through IHttpContextAccessor it supplies the base
 * logger with the caller's JWT claims and with identifiers parsed from the request URL, and the
 * base logger attaches them to each log entry. Outside a request, or when the request has no
 * usable data, both sources return empty dictionaries.
 */
using Eldatec.Platform.Core.Common.Extensions;
using Microsoft.ApplicationInsights;
using Microsoft.AspNetCore.Http;
using System;
using System.Collections.Generic;
using System.Collections.Immutable;

namespace Eldatec.Platform.Core.Logging
{
    public class CustomDimensionsLogger : CustomDimensionsLoggerBase
    {
        private readonly string categoryName;
        private readonly IHttpContextAccessor httpContextAccessor;

        public CustomDimensionsLogger(string categoryName, IHttpContextAccessor httpContextAccessor, TelemetryClient telemetryClient)
            : base(telemetryClient)
        {
            this.categoryName = categoryName;
            this.httpContextAccessor = httpContextAccessor;
        }

        public string CategoryName => categoryName;

        /// <summary>
        /// Any null along the context, request or claims path yields an empty immutable dictionary.
        /// </summary>
        public override IDictionary<string, string> GetJwtClaims() => httpContextAccessor.HttpContext?.Request?.GetJwtClaims() ?? ImmutableDictionary<string, string>.Empty;

        public override IDictionary<string, string> GetPathAndQueryParameters()
        {
            if (httpContextAccessor.HttpContext?.Request == null)
                return ImmutableDictionary<string, string>.Empty;

            var request = httpContextAccessor.HttpContext.Request;
            // Rebuilds an absolute URL from scheme, host, path and query string so ExtractParams
            // can match both path segments and query parameters.
            var uri = new Uri($"{request.Scheme}://{request.Host}{request.Path}{request.QueryString}");
            return ExtractParams(uri);
        }
    }
}
