using System;
using System.Net.Http;
using System.Threading.Tasks;
using Pos.NCR.InStore.Core.Models;

namespace Pos.NCR.InStore.Core.Clients
{
    /// <summary>
    /// Gets a token for the in-store services from the authentication handler.
    /// </summary>
    public class InStoreClient : NCRInStoreBaseClient
    {
        public Task<AuthorizationResponse> AuthenticateAsync(NCRInStoreIntegrationConfiguration configuration)
        {
            var uri = new Uri($"{configuration.authenticationBaseUrl.TrimEnd('/')}/handlers/{configuration.handlerId}/token");
            return SendRequest<AuthorizationResponse>(uri, HttpMethod.Post, configuration, null);
        }
    }
}
