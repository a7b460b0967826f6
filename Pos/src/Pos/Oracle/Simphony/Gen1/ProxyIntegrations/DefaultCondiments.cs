/*
 * Wraps the default condiment element of a menu item definition and reads its
 * DbMenuItemDefaultCondiment child into a pre-created object.
 */
using System.Xml.Serialization;

namespace Pos.Oracle.Simphony.Gen1.ProxyIntegrations
{
    [XmlRoot(ElementName = "DefaultCondiments")]
    public class DefaultCondiments
    {

        [XmlElement(ElementName = "DbMenuItemDefaultCondiment")]
        public DbMenuItemDefaultCondiment DbMenuItemDefaultCondiment { get; set; } = new DbMenuItemDefaultCondiment();
    }
}
