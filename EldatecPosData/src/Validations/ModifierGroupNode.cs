/*
 * Menu node for a modifier group; its constructor fills the inherited ItemId and Name, and
 * ItemType reports "ModifierGroup".
 */
namespace Eldatec.Pos.Data.Validations;

public record ModifierGroupNode : MenuNode
{
    public ModifierGroupNode(string ItemId, string Name)
    {
        this.ItemId = ItemId;
        this.Name = Name;
    }

    public override string ItemType => "ModifierGroup";
}
