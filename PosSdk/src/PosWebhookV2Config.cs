/*
 * Extends the webhook configuration with Service Bus connection and queue settings plus the
 * webhook function URL and key; only the key stays settable after initialization.
 */
using Azure.Messaging.ServiceBus;
using Microsoft.Extensions.Logging;
using Pos.Sdk.Protos;
using System.Net.Http;

namespace Pos.Sdk
{
    public record PosWebhookV2Config : PosWebhookConfig
    {
        public string ServiceBusConnectionString { get; init; }
        public string ServiceBusQueueName { get; init; }
        public string WebhookFunctionApiUrl { get; init; }
        public string WebhookFunctionKey { get; set; }
    }

   
}
