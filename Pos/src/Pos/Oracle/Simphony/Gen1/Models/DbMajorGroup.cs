/*
 * Defines the XML shapes for major-group records: a root element with repeated DbMajorGroup
 * children, each holding ids, a report group and a Name with a string id and text, all as strings.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Pos.Oracle.Simphony.Gen1.Models;

[XmlRoot(ElementName = "DbMajorGroup")]
public class DbMajorGroup
{
    [XmlElement(ElementName = "HierStrucID")]
    public string HierStrucID { get; set; }

    [XmlElement(ElementName = "MajGrpID")]
    public string MajGrpID { get; set; }

    [XmlElement(ElementName = "Name")]
    public DbMajorGroupName Name { get; set; }

    [XmlElement(ElementName = "ObjectNumber")]
    public string ObjectNumber { get; set; }

    [XmlElement(ElementName = "ReportGroup")]
    public string ReportGroup { get; set; }
}

[XmlRoot(ElementName = "Name")]
public class DbMajorGroupName
{
    [XmlElement(ElementName = "StringNumberId")]
    public string StringNumberId { get; set; }

    [XmlElement(ElementName = "StringText")]
    public string StringText { get; set; }
}

[XmlRoot(ElementName = "root")]
public class DbMajorGroupRoot
{
    /// <summary>
    /// Each DbMajorGroup is read as a direct child of root, with no wrapping list element.
    /// </summary>
    [XmlElement(ElementName = "DbMajorGroup")]
    public List<DbMajorGroup> DbMajorGroups { get; set; }
}
