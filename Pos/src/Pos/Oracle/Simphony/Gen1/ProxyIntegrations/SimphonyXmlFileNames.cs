/*
 * Maps each configuration info type that ReadXml can request to the XML element name its records
 * use in the SOAP response.
 */
using SimphonyPosApiWeb;

namespace Pos.Oracle.Simphony.Gen1.ProxyIntegrations;

public static class SimphonyXMLFileNames
{
    /// <summary>
    /// ReadXml looks types up with the indexer, so a type missing here throws. Each name must match
    /// the XmlRoot or XmlElement name of the class used to deserialize it; for example,
    /// MENUITEMDEFINITIONS maps to DbMenuItemDefinition.
    /// </summary>
    public static readonly Dictionary<EConfigurationInfoType, string> xmlNodeNames = new Dictionary<EConfigurationInfoType, string>()
    {
        {EConfigurationInfoType.MENUITEMMASTERS, "DbMenuItemMaster"},
        {EConfigurationInfoType.MENUITEMPRICE, "DbMenuItemPrice"},
        {EConfigurationInfoType.MENUITEMCLASS, "DbMenuItemClass"},
        {EConfigurationInfoType.MENUITEMDEFINITIONS, "DbMenuItemDefinition"},
        {EConfigurationInfoType.MAJORGROUP, "DbMajorGroup"},
        {EConfigurationInfoType.FAMILYGROUP, "DbFamilyGroup"},
        {EConfigurationInfoType.ORDERTYPE, "DbOrderType"},
        {EConfigurationInfoType.TENDERMEDIA, "DbTenderMedia"},
        {EConfigurationInfoType.DISCOUNTDEFINITIONS, "DbDiscount"},
        {EConfigurationInfoType.SERVICECHARGE, "DbServiceCharge"},
        {EConfigurationInfoType.SUBMENULEVEL, "DbSubMenuLevel"},
        {EConfigurationInfoType.MAINMENULEVEL, "DbMainMenuLevel"},
        {EConfigurationInfoType.MENULEVEL, "DbMenuLevel"}
    };
}
