/*
 * XML shapes for exported menu item prices, listed under a "root" element. Each links a
 * definition, level index and hierarchy id to a price.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Pos.Oracle.Simphony.Gen1.Models;

[XmlRoot(ElementName = "DbMenuItemPrice")]
public class DbMenuItemPrice
{
    [XmlElement(ElementName = "MenuItemDefID")]
    public string MenuItemDefID { get; set; }

    [XmlElement(ElementName = "MenuLvlIndex")]
    public string MenuLvlIndex { get; set; }

    [XmlElement(ElementName = "HierStrucID")]
    public string HierStrucID { get; set; }

    /// <summary>
    /// The price is text, and the reader converts it.
    /// </summary>
    [XmlElement(ElementName = "Price")]
    public string Price { get; set; }
}

[XmlRoot(ElementName = "root")]
public class DbMenuItemPriceRoot
{
    [XmlElement(ElementName = "DbMenuItemPrice")]
    public List<DbMenuItemPrice> DbMenuItemPrices { get; set; }
}
