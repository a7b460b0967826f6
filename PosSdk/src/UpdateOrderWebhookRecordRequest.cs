/*
 * Carries the update sent by UpdatedWebhookOrderRecordStatusAsync, which takes its route id from
 * PosConnectorConfigurationId and sends the whole record as the body.
 */
using Eldatec.Pos.Data;
using Pos.Sdk.Protos;
using System.Collections.Generic;

namespace Pos.Sdk
{
    public record UpdateOrderWebhookRecordRequest
    {
        public string WebhookOrderId { get; init; }
        public string ReferenceId { get; init; }
        public string PosConnectorConfigurationId { get; init; } 
        public string PosTypeId { get; init; }
        public Dictionary<string, string> Attributes { get; init; }
    }
}
