using System.Xml.Serialization;

namespace Pos.Oracle.Simphony.Gen1.Models;

/// <summary>
/// Localized name element shared by the exported records.
/// </summary>
[XmlRoot(ElementName = "Name")]
public class Name
{
    [XmlElement(ElementName = "StringNumberId")]
    public string StringNumberId { get; set; }

    [XmlElement(ElementName = "StringText")]
    public string StringText { get; set; }
}
