/*
 * XML shapes for exported order types, each an index and a localized name, listed directly under a
 * "root" element.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Pos.Oracle.Simphony.Gen1.Models;

[XmlRoot(ElementName = "DbOrderType")]
public class DbOrderType
{
    [XmlElement(ElementName = "OrdTypeIndex")]
    public string OrdTypeIndex { get; set; }

    [XmlElement(ElementName = "Name")]
    public Name Name { get; set; }
}

[XmlRoot(ElementName = "root")]
public class DbOrderTypeRoot
{
    [XmlElement(ElementName = "DbOrderType")]
    public List<DbOrderType> DbOrderType { get; set; }
}
