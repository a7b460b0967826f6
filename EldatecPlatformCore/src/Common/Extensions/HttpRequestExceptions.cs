/*
 * Reads the Authorization header of an HTTP request and passes its token part to
 * ToClaimsDictionary. An empty immutable dictionary comes back when the request is null, the
 * header is missing or blank, or any step throws.
 */
using Microsoft.AspNetCore.Http;
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Linq;

namespace Eldatec.Platform.Core.Common.Extensions
{
    public static class HttpRequestExceptions
    {
        /// <summary>
        /// Gets all the claims passed through the Auth0 JWT token
        /// </summary>
        public static IDictionary<string, string>? GetJwtClaims(this HttpRequest? @this)
        {
            var results = ImmutableDictionary<string, string>.Empty;

            if (@this == null)
                return results;

            try
            {
                if (!@this.Headers.TryGetValue("Authorization", out var authHeaders))
                    return results;

                // Splits on the first space only, so "Bearer abc" yields "abc"; a header with no
                // space is taken whole.
                var value = authHeaders.FirstOrDefault()?.Split(' ', count: 2).Last();

                if (string.IsNullOrWhiteSpace(value))
                    return results;

                return value.ToClaimsDictionary();
            }
            catch (Exception)
            {
                return results;
            }
        }
    }
}
