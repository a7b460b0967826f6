/*
 * Eight data-only message shapes with settable properties and no behaviour, and each one carries a
 * PosConnectorConfigurationId. Beyond that id, each shape adds only what its kind of change needs:
 * nothing more for the menu, 86 list and audit messages, and order identifiers, an item's stock
 * flag or a submit result from the Eldatec.Pos.Data types for the others.
 */
using Eldatec.Pos.Data;
using System.Collections.Generic;

namespace Pos.Interface.Models
{
    // Messages sent as JSON to the POS service's Service Bus queue.

    public class InternalPosServicePosMenuUpdatedEvent
    {
        public string PosConnectorConfigurationId { get; set; }
    }

    public class InternalPosServicePosOrderUpdatedEvent
    {
        public string PosConnectorConfigurationId { get; set; }
        public string WebhookOrderId { get; set; }
        public string ReferenceId { get; set; }
        public string PosTypeId { get; set; }
        /// <summary>
        /// Attributes has no initializer, so it stays null unless the sender sets it, and readers
        /// must check it before indexing.
        /// </summary>
        public Dictionary<string, string> Attributes { get; set; }
    }

    public class InternalPosServicePos86StatusUpdatedEvent
    {
        public string PosConnectorConfigurationId { get; set; }
        public string MenuItemId { get; set; }
        /// <summary>
        /// A message that leaves IsOutOfStock out gives false, the bool default, which reads as "in
        /// stock".
        /// </summary>
        public bool IsOutOfStock { get; set; }
    }

    public class InternalPosServicePos86UpdatedEvent
    {
        public string PosConnectorConfigurationId { get; set; }
    }

    public class InternalPosServicePosOrderStatusChangedEvent
    {
        public string LocationId { get; set; }
        public string OrderId { get; set; }
        /// <summary>
        /// OrderStatus is a plain string, so this type does not limit the status to any fixed set
        /// of values.
        /// </summary>
        public string OrderStatus { get; set; }
        public string PosConnectorConfigurationId { get; set; }
    }

    public class InternalPosServiceAuditEvent
    {
        public string PosConnectorConfigurationId { get; set; }
    }

    public class InternalPosServicePosOrderSubmitSucceededEvent
    {
        public string PosConnectorConfigurationId { get; set; }
        public AsyncOrderPaySuccessResult Result { get; set; }
    }

    public class InternalPosServicePosOrderSubmitFailedEvent
    {
        public string PosConnectorConfigurationId { get; set; }
        public AsyncOrderPayFailureResult Result { get; set; }
    }
}
