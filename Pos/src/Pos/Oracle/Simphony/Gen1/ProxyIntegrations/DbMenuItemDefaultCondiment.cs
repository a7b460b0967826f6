/*
 * Maps one default condiment record of a menu item definition for XmlSerializer, keeping every
 * field as raw text. Each property starts as an empty string, so an element missing from the XML
 * leaves it empty rather than null, because the serializer only sets properties for elements it
 * finds.
 */
using System.Xml.Serialization;

namespace Pos.Oracle.Simphony.Gen1.ProxyIntegrations;

[XmlRoot(ElementName = "DbMenuItemDefaultCondiment")]
public class DbMenuItemDefaultCondiment
{
    [XmlElement(ElementName = "CondimentSetObjNum")]
    public string CondimentSetObjNum { get; set; } = string.Empty;

    [XmlElement(ElementName = "DefLevelOverride")]
    public string DefLevelOverride { get; set; } = string.Empty;

    [XmlElement(ElementName = "HierStrucID")]
    public string HierStrucID { get; set; } = string.Empty;

    [XmlElement(ElementName = "MenuItemDefaultCondID")]
    public string MenuItemDefaultCondID { get; set; } = string.Empty;

    [XmlElement(ElementName = "MenuItemDefID")]
    public string MenuItemDefID { get; set; } = string.Empty;

    [XmlElement(ElementName = "OptionBits")]
    public string OptionBits { get; set; } = string.Empty;

    [XmlElement(ElementName = "PriceLevelOverride")]
    public string PriceLevelOverride { get; set; } = string.Empty;

    [XmlElement(ElementName = "SortGroup")]
    public string SortGroup { get; set; } = string.Empty;
}
