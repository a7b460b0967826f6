/*
 * Publishes the Semnox product catalogue as the menu file for one POS connector. ExportMenu logs
 * in to Semnox with the configured credentials and fetches the products as one string. It encodes
 * that string as UTF-8 and uploads it through a service agent client that GetClient builds from
 * the proxy identity. Item 86 export returns an empty list, so no items are ever reported as
 * unavailable.
 */
using Pos.Sdk.ProxyIntegration;
using Eldatec.Pos.Agent.Client;
using PosProxy.Config.Protos;
using Pos.Sdk;
using System.Text;
using Eldatec.Pos.Data;
using ProxyConfiguration = PosProxy.Config.Protos.ProxyConfiguration;
using Semnox.Sdk;
using Semnox.Sdk.Models;
using Pos.EvraVik.Core.Models;
using System.Collections.Generic;
using System;
using System.Threading.Tasks;

namespace Pos.EvraVik.Core.ProxyIntegration
{
    public class EvraVikProxyMenuIntegration : IMenuProxyIntegration
    {
        public Task<IEnumerable<string>> ExportItem86List(ProxyConfiguration configuration, ProxyIdentity proxyIdentity)
        {
            return Task.FromResult<IEnumerable<string>>(new List<string>());
        }

        public async Task ExportMenu(ProxyConfiguration configuration, ProxyIdentity proxyIdentity)
        {
            var integrationConfig = configuration.PosConfig.ToObject<EvraVikIntegrationConfiguration>();

            var semnoxConfig = new SemnoxApiConfig
            {
                BaseUrl = integrationConfig.SemnoxBaseAPIURL,
                LoginId = integrationConfig.SemnoxLoginID,
                Password = integrationConfig.SemnoxPassword,
                PosMachineName = integrationConfig.SemnoxPosMachineName
            };
            var client = new SemnoxClient(semnoxConfig);
            // Product retrieval goes through the authenticated client that login returns, not
            // through the original client.
            var authenticatedClient = await client.AuthenticateAsync();
            var menu = await authenticatedClient.GetProductsAsync();

            // The file lands under the menu folder, keyed to the connector id in the upload
            // request, so repeated exports target the same path.
            var path = "menu/" + EvraVikMenuConstants.MenuFile;
            var content = Encoding.UTF8.GetBytes(menu);
            var fileContent = new UploadRequest
            {
                PosConnectorConfigurationId = proxyIdentity.PosConnectorConfigurationId,
                FilePath = path,
                FileContent = content
            };
            var posClient = await GetClient(proxyIdentity);
            // Awaiting the upload means a failed upload surfaces as a failure of ExportMenu.
            await posClient.UploadAsync(fileContent).ConfigureAwait(false);
        }

        public Task<IPosServiceAgentClient> GetClient(ProxyIdentity proxyIdentity)
        {
            return Task.FromResult<IPosServiceAgentClient>(new PosServiceAgentClient(
                new Uri(proxyIdentity.EldatecHost + "/agent/"),
                proxyIdentity.AccessToken));
        }
    }
}
