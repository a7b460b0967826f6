/*
 * Adds a constructor that stores the given item, modifier and combo id sequences as passed, and
 * forwards the message and optional inner exception to the base.
 */
namespace Eldatec.Pos.Data.Exceptions;

public partial class ItemSoldOutException
{
    public ItemSoldOutException(string message, IEnumerable<string> itemIds, IEnumerable<string> modifierIds, IEnumerable<string> comboIds, Exception? innerException = null) : base(message, innerException)
    {
        ItemIds = itemIds;
        ModifierIds = modifierIds;
        ComboIds = comboIds;
    }
}
