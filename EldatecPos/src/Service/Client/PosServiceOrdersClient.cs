/*
 * Sends order-flow requests for one POS connector configuration to the service. Each method POSTs
 * its request body as JSON to integration/{configuration id}/{action} under the base address and
 * returns the deserialized reply, which may be null. The constructor stores the base URI and
 * attaches the key headers to the given HttpClient, so it must run before any call. The
 * configuration id is placed in the path unescaped.
 */
using Eldatec.Pos.Data;
using Eldatec.Pos.Agent.Client.Common.Extensions;

namespace Eldatec.Pos.Service.Client
{
    /// <summary>
    /// Internal, so it is reachable only inside its assembly. It follows the same URL-building rule
    /// as PosServiceConfigClient, which means the base URI must end in a slash.
    /// </summary>
    internal class PosServiceOrdersClient : IPosServiceOrdersClient
    {
        private readonly HttpClient Client;
        private readonly Uri uri;

        /// <summary>
        /// A null uri throws ArgumentException, and a blank key adds no headers. Otherwise the key
        /// goes under both header names on the passed client, so sharing one HttpClient with
        /// PosServiceConfigClient adds each value twice.
        /// </summary>
        public PosServiceOrdersClient(Uri uri, HttpClient httpClient, string? functionKey = null)
        {
            this.uri = uri ?? throw new ArgumentException(nameof(uri));
            Client = httpClient;

            if (!string.IsNullOrWhiteSpace(functionKey))
            {
                Client.DefaultRequestHeaders.Add("Ocp-Apim-Subscription-Key", functionKey);
                Client.DefaultRequestHeaders.Add("x-functions-key", functionKey);
            }
        }

        /// <summary>
        /// Action names are route segments with their exact casing. For configuration id "c1" this
        /// posts to integration/c1/InitiateOrder under the base address.
        /// </summary>
        public async Task<InitiateOrderReplyDto?> InitiateOrderAsync(string posConnectorConfigurationId, InitiateOrderRequestBody item) =>
            await Client.PostAsJsonAsync<InitiateOrderRequestBody, InitiateOrderReplyDto?>(new Uri(uri.AbsoluteUri + $"integration/{posConnectorConfigurationId}/InitiateOrder"), item);

        public async Task<CreateOrderReplyDto?> CreateOrderAsync(string posConnectorConfigurationId, CreateOrderRequestBody item) =>
            await Client.PostAsJsonAsync<CreateOrderRequestBody, CreateOrderReplyDto?>(new Uri(uri.AbsoluteUri + $"integration/{posConnectorConfigurationId}/CreateOrder"), item);

        public async Task<SubmitOrderReplyDto?> SubmitOrderAsync(string posConnectorConfigurationId, SubmitOrderRequestBody item) =>
            await Client.PostAsJsonAsync<SubmitOrderRequestBody, SubmitOrderReplyDto?>(new Uri(uri.AbsoluteUri + $"integration/{posConnectorConfigurationId}/SubmitOrder"), item);

        public async Task<CouponReply?> ApplyCouponAsync(string posConnectorConfigurationId, CouponRequest item) =>
           await Client.PostAsJsonAsync<CouponRequest, CouponReply?>(new Uri(uri.AbsoluteUri + $"integration/{posConnectorConfigurationId}/ApplyCoupon"), item);

        /// <summary>
        /// Unlike the other actions, this route is lower-case and nested as payment-status/intent.
        /// It still uses POST even though it reads a status.
        /// </summary>
        public async Task<PaymentIntentStatusReplyDto?> GetPaymentIntentStatusAsync(string posConnectorConfigurationId, PaymentIntentStatusRequestBody item) =>
            await Client.PostAsJsonAsync<PaymentIntentStatusRequestBody, PaymentIntentStatusReplyDto?>(new Uri(uri.AbsoluteUri + $"integration/{posConnectorConfigurationId}/payment-status/intent"), item);

        public async Task<RemoveOrderReplyDto?> RemoveOrderAsync(string posConnectorConfigurationId, RemoveOrderRequestBody item) =>
            await Client.PostAsJsonAsync<RemoveOrderRequestBody, RemoveOrderReplyDto?>(new Uri(uri.AbsoluteUri + $"integration/{posConnectorConfigurationId}/RemoveOrder"), item);

        public async Task<PreCalculateOrderReplyDto?> PreCalculateOrderAsync(string posConnectorConfigurationId, PreCalculateOrderRequestBody item) =>
            await Client.PostAsJsonAsync<PreCalculateOrderRequestBody, PreCalculateOrderReplyDto?>(new Uri(uri.AbsoluteUri + $"integration/{posConnectorConfigurationId}/PreCalculateOrder"), item);
        
        public async Task<GetUpsellItemsBasedOnBasketReplyDto?> GetUpsellItemsBasedOnBasketAsync(string posConnectorConfigurationId,GetUpsellItemsBasedOnBasketRequestBody item) =>
            await Client.PostAsJsonAsync<GetUpsellItemsBasedOnBasketRequestBody, GetUpsellItemsBasedOnBasketReplyDto?>(new Uri(uri.AbsoluteUri + $"integration/{posConnectorConfigurationId}/GetUpsellItemsBasedOnBasket"), item);

        /// <summary>
        /// Like every other method here, it sends the configuration id and the basket request body,
        /// and it returns null when the helper yields no reply.
        /// </summary>
        public async Task<ManageBasketProductsReplyDto?> ManageBasketProductsAsync(string posConnectorConfigurationId,ManageBasketProductsRequestBody item) =>
            await Client.PostAsJsonAsync<ManageBasketProductsRequestBody, ManageBasketProductsReplyDto?>(new Uri(uri.AbsoluteUri + $"integration/{posConnectorConfigurationId}/ManageBasketProducts"), item);
    }
}
