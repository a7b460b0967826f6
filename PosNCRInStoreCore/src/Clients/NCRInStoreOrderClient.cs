using System;
using System.Net.Http;
using System.Threading.Tasks;
using Pos.NCR.InStore.Core.Models;

namespace Pos.NCR.InStore.Core.Clients
{
    /// <summary>
    /// Sends an order to the in-store POS, which prices it ("ReadyForValidation") or places it
    /// ("OrderPlaced") and returns it.
    /// </summary>
    public class NCRInStoreOrderClient : NCRInStoreBaseClient
    {
        public Task<NCRInStoreOrderRequest> PostOrderToPOS(NCRInStoreIntegrationConfiguration configuration, NCRInStoreOrderRequest order)
        {
            var uri = new Uri($"{configuration.orderBaseUrl.TrimEnd('/')}/orders");
            return SendRequest<NCRInStoreOrderRequest>(uri, HttpMethod.Post, configuration, order);
        }
    }
}
