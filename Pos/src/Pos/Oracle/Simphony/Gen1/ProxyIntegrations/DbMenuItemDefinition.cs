/*
 * Mirrors the menu item definition records returned by the POS configuration read so that
 * XmlSerializer can turn them into objects. DbMenuItemDefinitionRoot matches the root element that
 * SimphonySoapHelper.ReadXml wraps around the collected records, and each repeated
 * DbMenuItemDefinition child becomes one list entry. Nested elements map to their own classes:
 * default condiments, menu level entries, a long descriptor and three names. The descriptor and
 * each name hold a string number id and its text. Most fields stay strings, so their text is kept
 * as received without parsing.
 */
using System.Xml.Serialization;

namespace Pos.Oracle.Simphony.Gen1.ProxyIntegrations;

[XmlRoot(ElementName = "DbMenuItemDefinition")]
public class DbMenuItemDefinition
{
    /// <summary>
    /// Parsed as an XML boolean, so only "true", "false", "1" or "0" are accepted, and any other
    /// text makes deserialization throw.
    /// </summary>
    [XmlElement(ElementName = "CheckAvailability")]
    public bool CheckAvailability { get; set; }

    /// <summary>
    /// Initialized so that code reading condiments never meets null when the element is absent from
    /// the XML.
    /// </summary>
    [XmlElement(ElementName = "DefaultCondiments")]
    public DefaultCondiments DefaultCondiments { get; set; } = new DefaultCondiments();

    [XmlElement(ElementName = "GuestCount")]
    public string GuestCount { get; set; } = string.Empty;

    [XmlElement(ElementName = "HhtSluIndex")]
    public string HhtSluIndex { get; set; } = string.Empty;

    [XmlElement(ElementName = "HierStrucID")]
    public string HierStrucID { get; set; } = string.Empty;

    [XmlElement(ElementName = "IconNumber")]
    public string IconNumber { get; set; } = string.Empty;

    /// <summary>
    /// Initialized like the other nested objects, so absent descriptor or name elements give empty
    /// strings instead of null.
    /// </summary>
    [XmlElement(ElementName = "LongDescriptor")]
    public DbMenuItemDefinitionLongDescriptor LongDescriptor { get; set; } =new DbMenuItemDefinitionLongDescriptor();

    [XmlElement(ElementName = "MainLevels")]
    public string MainLevels { get; set; } = string.Empty;

    [XmlElement(ElementName = "MenuItemClassObjNum")]
    public string MenuItemClassObjNum { get; set; } = string.Empty;

    [XmlElement(ElementName = "MenuItemDefID")]
    public string MenuItemDefID { get; set; } = string.Empty;

    [XmlElement(ElementName = "MenuItemMasterID")]
    public string MenuItemMasterID { get; set; } = string.Empty;

    /// <summary>
    /// The entries inside are typed as integers, unlike most fields here, so a non-numeric value
    /// there fails the whole read.
    /// </summary>
    [XmlElement(ElementName = "MenuLevelEntries")]
    public MenuLevelEntries MenuLevelEntries { get; set; } = new MenuLevelEntries();

    [XmlElement(ElementName = "MiMasterObjNum")]
    public string MiMasterObjNum { get; set; } = string.Empty;

    [XmlElement(ElementName = "Name1")]
    public DbMenuItemDefinitionName1 Name1 { get; set; } = new DbMenuItemDefinitionName1();

    [XmlElement(ElementName = "Name2")]
    public DbMenuItemDefinitionName2 Name2 { get; set; } = new DbMenuItemDefinitionName2();

    [XmlElement(ElementName = "Name3")]
    public DbMenuItemDefinitionName3 Name3 { get; set; } = new DbMenuItemDefinitionName3();

    [XmlElement(ElementName = "NameOptions")]
    public string NameOptions { get; set; } = string.Empty;

    [XmlElement(ElementName = "NextScreen")]
    public string NextScreen { get; set; } = string.Empty;

    [XmlElement(ElementName = "NluGroupIndex")]
    public string NluGroupIndex { get; set; } = string.Empty;

    [XmlElement(ElementName = "NluNumber")]
    public string NluNumber { get; set; } = string.Empty;

    [XmlElement(ElementName = "OptionBits")]
    public string OptionBits { get; set; } = string.Empty;

    [XmlElement(ElementName = "OutOfMenuItem")]
    public bool OutOfMenuItem { get; set; }

    [XmlElement(ElementName = "PosRef")]
    public string PosRef { get; set; } = string.Empty;

    [XmlElement(ElementName = "PrefixLevelOverride")]
    public string PrefixLevelOverride { get; set; } = string.Empty;

    [XmlElement(ElementName = "PrepTime")]
    public string PrepTime { get; set; } = string.Empty;

    [XmlElement(ElementName = "PrintClassObjNum")]
    public string PrintClassObjNum { get; set; } = string.Empty;

    [XmlElement(ElementName = "Quantity")]
    public string Quantity { get; set; } = string.Empty;

    [XmlElement(ElementName = "SequenceNum")]
    public string SequenceNum { get; set; } = string.Empty;

    [XmlElement(ElementName = "SluIndex")]
    public string SluIndex { get; set; } = string.Empty;

    [XmlElement(ElementName = "SluSort")]
    public string SluSort { get; set; } = string.Empty;

    /// <summary>
    /// One of the few numeric fields: empty or non-numeric text in this element makes
    /// deserialization throw, where a string field would accept it.
    /// </summary>
    [XmlElement(ElementName = "SpecialCount")]
    public int SpecialCount { get; set; }

    [XmlElement(ElementName = "SubLevels")]
    public string SubLevels { get; set; } = string.Empty;

    [XmlElement(ElementName = "Surcharge")]
    public string Surcharge { get; set; } = string.Empty;

    [XmlElement(ElementName = "Tare")]
    public string Tare { get; set; } = string.Empty;
}

/// <summary>
/// The long descriptor and the three name classes share one shape but stay separate types, each
/// with its own XmlRoot name.
/// </summary>
[XmlRoot(ElementName = "LongDescriptor")]
public class DbMenuItemDefinitionLongDescriptor
{

    [XmlElement(ElementName = "StringNumberId")]
    public string StringNumberId { get; set; } = string.Empty;

    [XmlElement(ElementName = "StringText")]
    public string StringText { get; set; } = string.Empty;
}

[XmlRoot(ElementName = "Name1")]
public class DbMenuItemDefinitionName1
{

    [XmlElement(ElementName = "StringNumberId")]
    public string StringNumberId { get; set; } = string.Empty;

    [XmlElement(ElementName = "StringText")]
    public string StringText { get; set; } = string.Empty;
}

[XmlRoot(ElementName = "Name2")]
public class DbMenuItemDefinitionName2
{

    [XmlElement(ElementName = "StringNumberId")]
    public string StringNumberId { get; set; } = string.Empty;

    [XmlElement(ElementName = "StringText")]
    public string StringText { get; set; } = string.Empty;
}

[XmlRoot(ElementName = "Name3")]
public class DbMenuItemDefinitionName3
{

    [XmlElement(ElementName = "StringNumberId")]
    public string StringNumberId { get; set; } = string.Empty;

    [XmlElement(ElementName = "StringText")]
    public string StringText { get; set; } = string.Empty;
}

/// <summary>
/// Matches the "&lt;root&gt;" wrapper that ReadXml builds around the records; with a different root
/// name the serializer would reject the document.
/// </summary>
[XmlRoot(ElementName = "root")]
public class DbMenuItemDefinitionRoot
{
    /// <summary>
    /// XmlElement on a list reads repeated DbMenuItemDefinition children directly under root, with
    /// no extra wrapper element; if none are found, the list stays empty.
    /// </summary>
    [XmlElement(ElementName = "DbMenuItemDefinition")]
    public List<DbMenuItemDefinition> DbMenuItemDefinitions { get; set; } = new List<DbMenuItemDefinition>();
}
