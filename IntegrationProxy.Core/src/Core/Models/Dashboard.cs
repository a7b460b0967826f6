/*
 * Bundles the proxy configuration, sync history and a status string for display, along with an
 * environment host string in which two known host fragments are replaced by asterisks.
 */
using System;
using IntegrationProxy.Core.Services;
using PosProxy.Config.Protos;

namespace IntegrationProxy.Core.Models
{
    public class Dashboard
    {
        public Dashboard(ProxyConfiguration proxyConfiguration,
                         SyncHistory syncHistory,
                         string status,
                         IntegrationProxy.Core.Services.ProxyIdentity identityService)
        {
            this.ProxyConfiguration = proxyConfiguration;
            this.SyncHistory = syncHistory;
            this.Status = status;
            // The null-conditional chain stops at the first null, so neither Replace runs on null,
            // and a missing service or host gives an empty string.
            this.EnvironmentUrl = identityService?.EldatecHost?.Replace("api.nge", "****").Replace("apim-eldatec", "****") ?? "";
        }
        
        public ProxyConfiguration ProxyConfiguration { get; }

        public SyncHistory SyncHistory { get; }

        public string Status { get; }
        public string EnvironmentUrl { get; }
    }
}
