/*
 * Abstract menu node serialized polymorphically: JSON carries a discriminator naming ItemNode or
 * ModifierGroupNode, and each subclass supplies ItemType.
 */
using System.Text.Json.Serialization;

namespace Eldatec.Pos.Data.Validations;

[JsonPolymorphic]
[JsonDerivedType(typeof(ItemNode), nameof(ItemNode))]
[JsonDerivedType(typeof(ModifierGroupNode), nameof(ModifierGroupNode))]
public abstract record MenuNode
{
    public string ItemId { get; init; }
    public string Name { get; init; }

    public abstract string ItemType { get; }
}
