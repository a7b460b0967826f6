/*
 * Defines the XML shapes for discount records: a root element holding repeated DbDiscount
 * elements, each carrying its settings plus nested Name and Effectivity elements. XmlSerializer
 * binds each property by the ElementName in its attribute, so the property can be renamed freely
 * but changing an ElementName stops that value from loading. Almost every value is kept as raw
 * text, so numbers, flags and masks must be parsed by whoever reads them.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Pos.Oracle.Simphony.Gen1.Models;

/// <summary>
/// Deserializing a document whose top element is root into this type yields every discount in
/// document order.
/// </summary>
[XmlRoot(ElementName = "root")]
public class DbDiscountRoot
{
    /// <summary>
    /// XmlElement on the list, with no XmlArray, means each DbDiscount is read as a direct child of
    /// root rather than from a wrapping container element.
    /// </summary>
    [XmlElement(ElementName = "DbDiscount")]
    public List<DbDiscount> DbDiscounts { get; set; }
}

[XmlRoot(ElementName = "DbDiscount")]
public class DbDiscount
{
    /// <summary>
    /// Kept as a string next to TransactionExclusivityMask below; nothing in these types converts
    /// between the two forms or checks that they agree.
    /// </summary>
    [XmlElement(ElementName = "TransactionExclusivityMaskAsLong")]
    public string TransactionExclusivityMaskAsLong { get; set; }

    [XmlElement(ElementName = "ItemExclusivityMaskAsLong")]
    public string ItemExclusivityMaskAsLong { get; set; }

    [XmlElement(ElementName = "DscntID")]
    public string DscntID { get; set; }

    [XmlElement(ElementName = "HierStrucID")]
    public string HierStrucID { get; set; }

    [XmlElement(ElementName = "ObjectNumber")]
    public string ObjectNumber { get; set; }

    [XmlElement(ElementName = "Name")]
    public Name Name { get; set; }

    /// <summary>
    /// Raw text only; any meaning of individual bits has to be decoded by the reader of this value.
    /// </summary>
    [XmlElement(ElementName = "OptionBits")]
    public string OptionBits { get; set; }

    [XmlElement(ElementName = "DatabasePrintOptionBits")]
    public string DatabasePrintOptionBits { get; set; }

    [XmlElement(ElementName = "Nlu")]
    public string Nlu { get; set; }

    [XmlElement(ElementName = "TransDfltMain")]
    public string TransDfltMain { get; set; }

    [XmlElement(ElementName = "MainMenuLvlIndex")]
    public string MainMenuLvlIndex { get; set; }

    [XmlElement(ElementName = "TransDfltSub")]
    public string TransDfltSub { get; set; }

    [XmlElement(ElementName = "SubMenuLvlIndex")]
    public string SubMenuLvlIndex { get; set; }

    /// <summary>
    /// Percentage and Amount are both plain strings, and nothing here decides which one applies to
    /// a discount, so the reader must choose and parse.
    /// </summary>
    [XmlElement(ElementName = "Percentage")]
    public string Percentage { get; set; }

    [XmlElement(ElementName = "Amount")]
    public string Amount { get; set; }

    [XmlElement(ElementName = "PrivilegeGrp")]
    public string PrivilegeGrp { get; set; }

    [XmlElement(ElementName = "IconNumber")]
    public string IconNumber { get; set; }

    [XmlElement(ElementName = "EffectivityID")]
    public string EffectivityID { get; set; }

    [XmlElement(ElementName = "RvcGroupID")]
    public string RvcGroupID { get; set; }

    [XmlElement(ElementName = "ActivationType")]
    public string ActivationType { get; set; }

    [XmlElement(ElementName = "Priority")]
    public string Priority { get; set; }

    [XmlElement(ElementName = "RuleType")]
    public string RuleType { get; set; }

    [XmlElement(ElementName = "TriggerQuantity")]
    public string TriggerQuantity { get; set; }

    [XmlElement(ElementName = "TriggerTotal")]
    public string TriggerTotal { get; set; }

    [XmlElement(ElementName = "AwardType")]
    public string AwardType { get; set; }

    [XmlElement(ElementName = "AwardCount")]
    public string AwardCount { get; set; }

    [XmlElement(ElementName = "AwardMaxCount")]
    public string AwardMaxCount { get; set; }

    [XmlElement(ElementName = "ItemExclusivityMask")]
    public string ItemExclusivityMask { get; set; }

    [XmlElement(ElementName = "TransactionExclusivityMask")]
    public string TransactionExclusivityMask { get; set; }

    [XmlElement(ElementName = "Imported")]
    public string Imported { get; set; }

    [XmlElement(ElementName = "Locked")]
    public string Locked { get; set; }

    [XmlElement(ElementName = "Enabled")]
    public string Enabled { get; set; }

    /// <summary>
    /// Holds the schedule; the EffectivityID string above is read separately and is not checked
    /// against Effectivity.EffectivityID.
    /// </summary>
    [XmlElement(ElementName = "Effectivity")]
    public Effectivity Effectivity { get; set; }
}

[XmlRoot(ElementName = "Effectivity")]
public class Effectivity
{
    [XmlElement(ElementName = "EffectivityID")]
    public string EffectivityID { get; set; }

    [XmlElement(ElementName = "HierStrucID")]
    public string HierStrucID { get; set; }

    /// <summary>
    /// Unlike the other fields, StartDateTime and EndDateTime are typed as DateTime, so
    /// XmlSerializer needs xs:dateTime text here and fails the whole read on an empty element or
    /// any other format; the daily times and day-of-week stay as strings.
    /// </summary>
    [XmlElement(ElementName = "StartDateTime")]
    public System.DateTime StartDateTime { get; set; }

    [XmlElement(ElementName = "EndDateTime")]
    public System.DateTime EndDateTime { get; set; }

    [XmlElement(ElementName = "ActiveStartTime")]
    public string ActiveStartTime { get; set; }

    [XmlElement(ElementName = "ActiveEndTime")]
    public string ActiveEndTime { get; set; }

    [XmlElement(ElementName = "RecurrenceDayOfWeek")]
    public string RecurrenceDayOfWeek { get; set; }
}
