/*
 * Positional records carrying search keys for connector configurations and order webhooks.
 * OrderWebhookRecordDto has no access modifier, so it is internal to this assembly.
 */
using Eldatec.Pos.Data;
using System.Collections.Generic;

namespace Pos.Sdk
{
    public record PosConnectorConfigSearchBody(string posName, string posMerchantId);
    public record PosConnectorOrderWebhookSearchBody(string webhookOrderId, string posConnectorConfigurationId, string posTypeId);
    record OrderWebhookRecordDto(string webhookOrderId, string locationId, string posTypeId, Dictionary<string, string> attributes);
}
