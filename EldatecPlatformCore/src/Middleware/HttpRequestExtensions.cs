/*
 * Helpers for the request logger: one rebuilds the request URL from scheme, host, path base, path
 * and query, and one treats header values as empty when absent or all blank.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Primitives;

namespace Eldatec.Platform.Core.Middleware
{
   internal static class HttpRequestExtensions
   {
      /// <summary>
      /// Returns the full path of the HTTP request.
      /// </summary>
      internal static string GetFullPath(this HttpRequest request)
      {
         return $"{request.Scheme}://{request.Host}{request.PathBase}{request.Path}{request.QueryString}";
      }

      internal static bool IsNullOrEmpty(this StringValues values)
         => values.Count == 0 || values.All(string.IsNullOrWhiteSpace);
   }
}
