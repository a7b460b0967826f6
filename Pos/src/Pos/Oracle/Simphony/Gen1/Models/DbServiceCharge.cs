/*
 * XML shapes for exported service charges, each an object number and localized name, repeated
 * directly under a "root" element without a wrapper.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Pos.Oracle.Simphony.Gen1.Models;

[XmlRoot(ElementName = "DbServiceCharge")]
public class DbServiceCharge
{
    [XmlElement(ElementName = "ObjectNumber")]
    public string ObjectNumber { get; set; }

    [XmlElement(ElementName = "Name")]
    public Name Name { get; set; }
}

[XmlRoot(ElementName = "root")]
public class DbServiceChargeRoot
{
    [XmlElement(ElementName = "DbServiceCharge")]
    public List<DbServiceCharge> DbServiceCharges { get; set; }
}
