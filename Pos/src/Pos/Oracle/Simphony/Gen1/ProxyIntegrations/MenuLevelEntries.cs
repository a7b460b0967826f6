/*
 * Maps the menu level entries of a menu item definition, adding one list item for each
 * DbMenuItemMenuLevelEntry child found directly inside the MenuLevelEntries element.
 */
using System.Xml.Serialization;

namespace Pos.Oracle.Simphony.Gen1.ProxyIntegrations
{
    [XmlRoot(ElementName = "MenuLevelEntries")]
    public class MenuLevelEntries
    {

        [XmlElement(ElementName = "DbMenuItemMenuLevelEntry")]
        public List<DbMenuItemMenuLevelEntry> DbMenuItemMenuLevelEntry { get; set; } = new List<DbMenuItemMenuLevelEntry>();
    }

    [XmlRoot(ElementName = "DbMenuItemMenuLevelEntry")]
    public class DbMenuItemMenuLevelEntry
    {
        /// <summary>
        /// All entry fields are integers, so each element present must hold a whole number or
        /// deserialization throws; absent elements stay 0.
        /// </summary>
        [XmlElement(ElementName = "MenuItemMenuLevelEntryID")]
        public int MenuItemMenuLevelEntryID { get; set; }

        [XmlElement(ElementName = "HierStrucID")]
        public int HierStrucID { get; set; }

        [XmlElement(ElementName = "MenuItemDefID")]
        public int MenuItemDefID { get; set; }

        [XmlElement(ElementName = "MenuLvlEntryIndex")]
        public int MenuLvlEntryIndex { get; set; }

        [XmlElement(ElementName = "MenuLevelObjNum")]
        public int MenuLevelObjNum { get; set; }
    }
}
