/*
 * Holds the play card redemption type for a menu item.
 */
namespace Eldatec.Pos.Data
{
    public class MenuItemPlayCardSpecificAttributesDto
    {
        public PlayCardItemRedemptionType RedemptionType { get; set; }
    }
}
