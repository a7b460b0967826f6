/*
 * Creates, deletes and looks up the two NCR webhook subscriptions kept for each location: one on
 * the order v3 API for order changes and one on the item availability v1 API. Every method builds
 * subscription names from the same suffix using the pattern
 * ncr_<kind>_change_event_subscription_<suffix>_000. These names must stay in step across the
 * methods and with NCRConfigInteractor's label. No failure reaches the caller: subscribing returns
 * nulls, unsubscribing does nothing, and the lookup reports not subscribed.
 */
using Microsoft.Extensions.Configuration;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Pos.NCR.Models;
using System;
using System.Net.Http;
using System.Text.Json;
using System.Threading.Tasks;

namespace Pos.NCR
{
    public class NCRWebhookClient : NCRBaseClient
    {
        public NCRWebhookClient(IHttpClientFactory httpClientFactory) : base(httpClientFactory) { }

        /// <summary>
        /// Sends the order subscription first, then the item subscription, each as a POST with a
        /// JSON body. Their callbacks go to validateorder and item86 under
        /// hostUrl/api/webhook/posConnectorConfigurationId. If any step throws, both results come
        /// back null, even when the order subscription was already created.
        /// </summary>
        internal async Task<(NCRItemAvailabilityResponse, NCRItemAvailabilityResponse)> SubscribeWebhook(NCRIntegrationConfiguration ncrCredentials, string posConnectorConfigurationId, string subscribeWebhookName, string hostUrl)
        {
            try
            {

                var requestUrlordpath = $"{ncrCredentials.BaseUrl}/order/v3/subscriptions";
                var requesturlitempath = $"{ncrCredentials.BaseUrl}/ias/v1/item-availability/subscriptions";
                var requestordurl = new Uri($"{requestUrlordpath}");
                var nexturl = new Uri($"{requesturlitempath}");


                var webhookBaseUrl = $"{hostUrl}/api/webhook";

                var ncrOrdDataObj = new NCRItemAvailabilityReq()
                {
                    name = $"ncr_order_change_event_subscription_{subscribeWebhookName}_000",
                    description = "URL subscription for order status change notifications NCR v1",
                    payloadDelivered = true,
                    endpoint = new NCREndpoint()
                    {
                        name = $"order_change_webhook_subscription_{subscribeWebhookName}_000",
                        description = "Order change webhook api update order status NCR v1",
                        destinationUrl = $"{webhookBaseUrl}/{posConnectorConfigurationId}/validateorder"
                    }
                };

                var ncrItemDataObj = new NCRItemAvailabilityReq()
                {
                    name = $"ncr_item_change_event_subscription_{subscribeWebhookName}_000",
                    description = "URL subscription for item availability change notifications NCR v1",
                    payloadDelivered = true,
                    endpoint = new NCREndpoint()
                    {
                        name = $"item_availability_webhook_subscription_{subscribeWebhookName}_000",
                        description = "Item availability webhook api update item NCR v1",
                        destinationUrl = $"{webhookBaseUrl}/{posConnectorConfigurationId}/item86"
                    }
                };

                //for Order subscribe webhoohk
                using var requestord = createRequest(requestordurl, HttpMethod.Post, ncrCredentials, JsonConvert.SerializeObject(ncrOrdDataObj));
                // The order call finishes before the item call starts, so an exception here means
                // the item subscription is never attempted.
                var respow = await send<NCRItemAvailabilityResponse>(requestord, $"Subscribe Order Webhook", logToGem: false);

                //for item subscribe webhoohk
                using var request = createRequest(nexturl, HttpMethod.Post, ncrCredentials, JsonConvert.SerializeObject(ncrItemDataObj));
                var respi = await send<NCRItemAvailabilityResponse>(request, $"Subscribe Item Availability Webhook", logToGem: false);

                return (respow, respi);

            }
            catch (Exception)
            {
                return (null, null);
            }
        }


        /// <summary>
        /// Deletes the order subscription first, then the item subscription, each by name under its
        /// API's subscriptions path. An exception on the first delete skips the second, and all
        /// exceptions are swallowed, so callers cannot tell whether anything was removed.
        /// </summary>
        internal async Task UnSubscribeWebhook(NCRIntegrationConfiguration ncrCredentials, string subscribeWebhookName)
        {
            try
            {
                var subscriptionName = $"ncr_order_change_event_subscription_{subscribeWebhookName}_000";
                var requesturl = new Uri($"{ncrCredentials.BaseUrl}/order/v3/subscriptions/{subscriptionName}");

                using var requestord = createRequest(requesturl, HttpMethod.Delete, ncrCredentials, "");
                var respow = await send<object>(requestord, $"Unsubscribe Order Webhook", logToGem: false);

                subscriptionName = $"ncr_item_change_event_subscription_{subscribeWebhookName}_000";
                requesturl = new Uri($"{ncrCredentials.BaseUrl}/ias/v1/item-availability/subscriptions/{subscriptionName}");

                using var request = createRequest(requesturl, HttpMethod.Delete, ncrCredentials, "");
                var respi = await send<object>(request, $"Unsubscribe Item Availability Webhook", logToGem: false);

            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Checks only the order subscription and takes that as the answer for both. A 404 status,
        /// a non-empty Message in the response, or any exception means not subscribed; any other
        /// response means subscribed.
        /// </summary>
        internal async Task<bool> FindSubscribeWebhook(NCRIntegrationConfiguration ncrCredentials, string subscribeWebhookName)
        {
            var isSubscribed = false;

            try
            {
                var subscriptionName = $"ncr_order_change_event_subscription_{subscribeWebhookName}_000";
                var requesturl = new Uri($"{ncrCredentials.BaseUrl}/order/v3/subscriptions/{subscriptionName}");

                using var request = createRequest(requesturl, HttpMethod.Get, ncrCredentials, "");
                var respi = await findwebhooksend<NCRFindSubscribeWebhookResponse>(request, $"Find Order Webhook Subscription");
                if (respi != null && respi.StatusCode == 404)
                {
                    isSubscribed = false;
                }
                else if (respi != null && !string.IsNullOrEmpty(respi.Message))
                {
                    isSubscribed = false;
                }
                else
                {
                    isSubscribed = true;
                }
            }
            catch (Exception)
            {
            }

            return isSubscribed;
        }

    }
}
