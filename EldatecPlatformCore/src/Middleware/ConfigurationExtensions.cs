/*
 * HttpRequestLoggerMiddleware implements IMiddleware, so UseMiddleware resolves it from the
 * container per request, and AddHttpRequestLogger's scoped registration must exist for the
 * pipeline to run.
 */
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;

namespace Eldatec.Platform.Core.Middleware
{
   public static class ConfigurationExtensions
   {
      public static IServiceCollection AddHttpRequestLogger(this IServiceCollection services)
      {
         return services.AddScoped<HttpRequestLoggerMiddleware>();
      }

      public static IApplicationBuilder UseHttpRequestLogger(this IApplicationBuilder app)
      {
         return app.UseMiddleware<HttpRequestLoggerMiddleware>();
      }
   }
}
