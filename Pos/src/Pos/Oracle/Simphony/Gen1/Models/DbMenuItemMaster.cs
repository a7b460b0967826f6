/*
 * XML shapes for exported menu item masters, listed directly under a "root" element. Each carries
 * its ids, name and group object numbers.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Pos.Oracle.Simphony.Gen1.Models;

/// <summary>
/// Every number is kept as a string, as exported.
/// </summary>
[XmlRoot(ElementName = "DbMenuItemMaster")]
public class DbMenuItemMaster
{
    [XmlElement(ElementName = "MenuItemMasterID")]
    public string MenuItemMasterID { get; set; }

    [XmlElement(ElementName = "ObjectNumber")]
    public string ObjectNumber { get; set; }

    [XmlElement(ElementName = "Name")]
    public Name Name { get; set; }

    [XmlElement(ElementName = "FamGrpObjNum")]
    public string FamGrpObjNum { get; set; }

    [XmlElement(ElementName = "MajGrpObjNum")]
    public string MajGrpObjNum { get; set; }
}

[XmlRoot(ElementName = "root")]
public class DbMenuItemMasterRoot
{
    [XmlElement(ElementName = "DbMenuItemMaster")]
    public List<DbMenuItemMaster> DbMenuItemMasters { get; set; }
}
