/*
 * Menu node for an item; its constructor fills the inherited ItemId and Name, and ItemType reports
 * "Item".
 */
namespace Eldatec.Pos.Data.Validations;

public record ItemNode : MenuNode
{
    public ItemNode(string ItemId, string Name)
    {
        this.ItemId = ItemId;
        this.Name = Name;
    }

    public override string ItemType => "Item";
}
