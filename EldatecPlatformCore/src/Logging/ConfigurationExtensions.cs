/*
 * Swaps the host's logging providers for a single CustomDimensionsLoggerProvider singleton.
 * ClearProviders removes the existing ILoggerProvider registrations first, so TryAddSingleton is
 * not skipped because of them. The same builder is returned for chaining.
 */
using Eldatec.Platform.Core.Common.Extensions;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

namespace Eldatec.Platform.Core.Logging
{
   public static class ConfigurationExtensions
   {
      public static IHostBuilder UseWebApiCustomDimensionsLogger(this IHostBuilder @this)
      {
         @this.ConfigureLogging(logging =>
         {
            logging.ClearProviders();
            logging.Services.TryAddSingleton<ILoggerProvider, CustomDimensionsLoggerProvider>();
         });

         return @this;
      }
   }
}
