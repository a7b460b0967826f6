/*
 * Reads the connector's self-host URL from the ConnectorHostSettings:Uri configuration key once,
 * at construction, and returns it on demand.
 */
using Microsoft.Extensions.Configuration;
using System;

namespace Pos.Sdk
{
    public class PosSdkConfigService : IPosSdkConfigService
    {
        private readonly string SelfHostUrl;
        public PosSdkConfigService(IConfiguration configuration)
        {
            var connectorHostSettings = configuration.GetSection("ConnectorHostSettings");
            // A missing section or key leaves the URL null. The check waits until GetSelfHostUrl,
            // so construction never fails.
            var selfHostUrl = connectorHostSettings?.GetValue<string>("Uri");
            SelfHostUrl = selfHostUrl;
        }


        public string GetSelfHostUrl()
        {
            if (string.IsNullOrEmpty(SelfHostUrl))
            {
                // "__" is the environment-variable spelling of the ConnectorHostSettings:Uri key.
                throw new ArgumentNullException("Missing 'ConnectorHostSettings__Uri' in configuration");
            }
            return SelfHostUrl;
        }
    }
}
