/*
 * XML shapes for exported menu item classes, listed under a "root" element. Each class carries its
 * number, name and three condiment bit strings, and computed lists turn each string into group
 * indexes.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Pos.Oracle.Simphony.Gen1.Models;

/// <summary>
/// One menu item class; the condiment fields are 256-character bit strings whose 1-based set
/// positions are the condiment group indexes.
/// </summary>
[XmlRoot(ElementName = "DbMenuItemClass")]
public class DbMenuItemClass
{
    [XmlElement(ElementName = "ObjectNumber")]
    public string ObjectNumber { get; set; }

    [XmlElement(ElementName = "Name")]
    public Name Name { get; set; }

    [XmlElement(ElementName = "MemberOfCondiments")]
    public string MemberOfCondiments { get; set; }

    [XmlElement(ElementName = "RequiredCondiments")]
    public string RequiredCondiments { get; set; }

    [XmlElement(ElementName = "AllowedCondiments")]
    public string AllowedCondiments { get; set; }

    /// <summary>
    /// Recomputed on each read and never serialized; a null IndexesSet falls back to an empty list,
    /// so callers can enumerate without a check.
    /// </summary>
    [XmlIgnore]
    public IEnumerable<int> MemberOfCondimentsIndexList => new BitStringClass(MemberOfCondiments).IndexesSet ?? new List<int>();

    [XmlIgnore]
    public IEnumerable<int> RequiredCondimentsIndexList => new BitStringClass(RequiredCondiments).IndexesSet ?? new List<int>();

    [XmlIgnore]
    public IEnumerable<int> AllowedCondimentsIndexList => new BitStringClass(AllowedCondiments).IndexesSet ?? new List<int>();
}

/// <summary>
/// The repeated DbMenuItemClass elements sit directly under "root", with no wrapper element around
/// the list.
/// </summary>
[XmlRoot(ElementName = "root")]
public class DbMenuItemClassRoot
{
    [XmlElement(ElementName = "DbMenuItemClass")]
    public List<DbMenuItemClass> DbMenuItemClasses { get; set; }
}
