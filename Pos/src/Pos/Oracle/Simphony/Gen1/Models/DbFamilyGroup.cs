/*
 * Defines the XML shapes for family-group records: a root element with repeated DbFamilyGroup
 * children, each holding ids, a report group and a Name with a string id and text, all kept as
 * strings.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Pos.Oracle.Simphony.Gen1.Models;

[XmlRoot(ElementName = "DbFamilyGroup")]
public class DbFamilyGroup
{
    [XmlElement(ElementName = "FamGrpID")]
    public string FamGrpID { get; set; }

    [XmlElement(ElementName = "HierStrucID")]
    public string HierStrucID { get; set; }

    /// <summary>
    /// Holds the same kind of id as DbMajorGroup.MajGrpID; these types keep it as text and do not
    /// check that a matching major group exists.
    /// </summary>
    [XmlElement(ElementName = "MajGrpID")]
    public string MajGrpID { get; set; }

    [XmlElement(ElementName = "Name")]
    public DbFamilyGroupName Name { get; set; }

    [XmlElement(ElementName = "ObjectNumber")]
    public string ObjectNumber { get; set; }

    [XmlElement(ElementName = "ReportGroup")]
    public string ReportGroup { get; set; }
}

/// <summary>
/// The XmlRoot name applies only when this type is serialized on its own; as a property it takes
/// its element name from the XmlElement on Name.
/// </summary>
[XmlRoot(ElementName = "Name")]
public class DbFamilyGroupName
{
    [XmlElement(ElementName = "StringNumberId")]
    public string StringNumberId { get; set; }

    [XmlElement(ElementName = "StringText")]
    public string StringText { get; set; }
}

[XmlRoot(ElementName = "root")]
public class DbFamilyGroupRoot
{
    [XmlElement(ElementName = "DbFamilyGroup")]
    public List<DbFamilyGroup> DbFamilyGroups { get; set; }
}
