/*
 * Defines an order line item whose modifiers are items of the same type, forming a nested tree
 * with untyped transform metadata.
 */
using System.Collections.Generic;

namespace Eldatec.OrderTransformEngine;

public interface IOrderSubmissionItemEntityDomainModel
{
    string ItemId { get; set; }
    dynamic? TransformRulesMetadata { get; set; }
    List<IOrderSubmissionItemEntityDomainModel> Modifiers { get; set; }
    int Quantity { get; set; }
}
