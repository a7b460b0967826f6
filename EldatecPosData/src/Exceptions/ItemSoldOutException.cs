/*
 * Connector error listing sold-out item, modifier and combo IDs. Each list is joined with commas
 * into its own dictionary entry and split apart again when the exception is rebuilt from that
 * data.
 */
namespace Eldatec.Pos.Data.Exceptions;

public partial class ItemSoldOutException : PosConnectorException, IPosConnectorException
{
    public IEnumerable<string> ItemIds { get; set; }
    public IEnumerable<string> ModifierIds { get; set; }
    public IEnumerable<string> ComboIds { get; set; }

    /// <summary>
    /// ItemIds, ModifierIds and ComboIds must be non-null here, because string.Join throws on null.
    /// For example, item IDs ["a","b"] are stored as "a,b" and split back into two IDs.
    /// </summary>
    public override Dictionary<string, string> GetExceptionData()
    {
        return new Dictionary<string, string>
        {
            { "item_id", string.Join(",", ItemIds) },
            { "modifier_id", string.Join(",", ModifierIds) },
            { "combo_id", string.Join(",", ComboIds) }
        };
    }

    public static new IPosConnectorException CreateFromData(Dictionary<string, string> data) {
        // An empty stored value or a missing key
        // gives an empty array.
        string[] itemIds = data.TryGetValue("item_id", out var itemIdString) && itemIdString.Length > 0 ? itemIdString.Split(',') : [];
        string[] modifierIds = data.TryGetValue("modifier_id", out var modifierIdString) && modifierIdString.Length > 0 ? modifierIdString.Split(',') : [];
        string[] comboIds = data.TryGetValue("combo_id", out var comboIdString) && comboIdString.Length > 0 ? comboIdString.Split(',') : [];

        // The message is never written to the data, so every rebuilt exception carries this fixed
        // text instead.
        return new ItemSoldOutException("Item sold out", itemIds, modifierIds, comboIds);
    }
}
