/*
 * Implements the menu proxy integration for Simphony, reading the Simphony settings from the proxy
 * configuration's PosConfig for both exports. ExportItem86List builds the unavailable-item list,
 * uploads it as JSON through the agent service and returns the item numbers. ExportMenu hands the
 * work to ExportSimphonyMenu, passing this instance along with the location, blob settings and
 * identity.
 */
using Eldatec.Pos.Agent.Client;
using Eldatec.Pos.Data;
using Newtonsoft.Json;
using Pos.Interface.GEM;
using Pos.Sdk;
using Pos.Sdk.ProxyIntegration;
using PosProxy.Config.Protos;
using ProxyConfiguration = PosProxy.Config.Protos.ProxyConfiguration;
using SimphonyPosApiWeb;
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;

namespace Pos.Oracle.Simphony.Gen1.ProxyIntegrations
{
    /// <summary>
    /// IMenuProxyIntegration
    /// </summary>
    public class SimphonyProxyMenuIntegration : IMenuProxyIntegration
    {
      
        private readonly IPosEventWorker _posEventWorker;
        public SimphonyProxyMenuIntegration(IPosEventWorker posEventWorker)
        {
            _posEventWorker = posEventWorker;
        }

        public async Task<IEnumerable<string>> ExportItem86List(ProxyConfiguration configuration, ProxyIdentity proxyIdentity)
        {
            var simphonyConfig = configuration.PosConfig.ToObject<SimphonyIntegrationConfiguration>();
            var export = new ExportSimphonyItem86(simphonyConfig, _posEventWorker);
            var item86List = await export.GetItem86List();
            var fileName = "item86List.json";
            // Uploaded under the configuration id to the fixed path menu/item86List.json, so every
            // export of this list uses the same path.
            var filePath = "menu" + "/" + fileName;
            var strItem86List = Newtonsoft.Json.JsonConvert.SerializeObject(item86List);
            byte[] fileContent = Encoding.UTF8.GetBytes(strItem86List);
            var request = new UploadRequest()
            {
                PosConnectorConfigurationId = proxyIdentity.PosConnectorConfigurationId,
                FilePath = filePath,
                FileContent = fileContent
            };
            var client = await GetClient(proxyIdentity);
            await client.UploadAsync(request).ConfigureAwait(false);
            // Forces a full garbage collection after the upload, once the serialized list and its
            // bytes are no longer needed.
            GC.Collect();
            return item86List.Items;


        }

        public async Task ExportMenu(ProxyConfiguration configuration, ProxyIdentity proxyIdentity)
        {

            var simphonyConfig = configuration.PosConfig.ToObject<SimphonyIntegrationConfiguration>();
            var export = new ExportSimphonyMenu(configuration.LocationId, simphonyConfig, configuration.BlobConfig, proxyIdentity, this, _posEventWorker);
            await export.ExportMenu();
        }

        /// <summary>
        /// Creates a new agent client on each call, pointed at the host's /agent/ path with the
        /// access token, and returns it in an already completed Task.
        /// </summary>
        public Task<IPosServiceAgentClient> GetClient(ProxyIdentity proxyIdentity)
        {
            var client = new PosServiceAgentClient(new Uri($"{proxyIdentity.EldatecHost}/agent/"),proxyIdentity.AccessToken);
            return Task.FromResult((IPosServiceAgentClient)client);
        }





    }

}
