/*
 * Reads thirteen menu configuration tables from the point of sale and uploads each as an XML file
 * under "menu/". ExportMenu reads every table through one SOAP helper, then calls SaveXmlToBlob
 * once per table in the same order. SaveXmlToBlob names the file from the table's XML node name,
 * encodes the text as UTF-8 and uploads it with the proxy identity's connector configuration id.
 * Clients come from the menu integration passed in, which SimphonyProxyMenuIntegration supplies as
 * itself when it builds this exporter.
 */
using Eldatec.Pos.Data;
using PosProxy.Config.Protos;
using BlobConfig = PosProxy.Config.Protos.BlobConfig;
using Pos.Sdk.Protos;
using SimphonyPosApiWeb;
using System;
using System.Text;
using System.Threading.Tasks;
using System.Xml.Serialization;
using Menu = Pos.Sdk.Protos.Menu;
using Serilog;
using Pos.Interface.GEM;

namespace Pos.Oracle.Simphony.Gen1.ProxyIntegrations
{
    /// <summary>
    /// Copies the menu configuration tables from the point of sale to storage as one XML file each.
    /// </summary>
    public class ExportSimphonyMenu
    {
        /// <summary>
        /// Point-of-sale settings, used only to build the SOAP helper that reads the tables.
        /// </summary>
        private readonly SimphonyIntegrationConfiguration config;
        /// <summary>
        /// Supplies the connector configuration id for each upload and is handed to GetClient for
        /// each upload.
        /// </summary>
        private readonly ProxyIdentity proxyIdentity;
        /// <summary>
        /// Source of agent clients; only its GetClient method is used here.
        /// </summary>
        private readonly SimphonyProxyMenuIntegration proxyMenuIntegration;
        /// <summary>
        /// May be null, since the constructor defaults it to null; it is passed on to the helper
        /// unchecked.
        /// </summary>
        private readonly IPosEventWorker? _posEventWorker;

        public ExportSimphonyMenu(string locationId, SimphonyIntegrationConfiguration config, BlobConfig blobConfig, ProxyIdentity proxyIdentity, SimphonyProxyMenuIntegration proxyMenuIntegration, IPosEventWorker posEventWorker = null)
        {
            this.config = config;
            this.proxyIdentity = proxyIdentity;
            this.proxyMenuIntegration = proxyMenuIntegration;
            _posEventWorker = posEventWorker;
        }

        public async Task ExportMenu()
        {
            // One helper instance serves all thirteen reads below.
            var helper = new SimphonySoapHelper(config, _posEventWorker, "Menu Export");
            // All tables are read before any upload, so a failed read leaves storage untouched,
            // while a failed upload can leave earlier files replaced and later ones stale.
            string DbMenuItemMasterXml = await helper.ReadXml(EConfigurationInfoType.MENUITEMMASTERS, x => x.MenuItemMasters);
            string DbMenuItemPriceXml = await helper.ReadXml(EConfigurationInfoType.MENUITEMPRICE, x => x.MenuItemPrice);
            string DbMenuItemClassXml = await helper.ReadXml(EConfigurationInfoType.MENUITEMCLASS, x => x.MenuItemClass);
            string DbMenuItemDefinitionXml = await helper.ReadXml(EConfigurationInfoType.MENUITEMDEFINITIONS, x => x.MenuItemDefinitions);
            string DbMajorGroupXml = await helper.ReadXml(EConfigurationInfoType.MAJORGROUP, x => x.MajorGroup);
            string DbFamilyGroupXml = await helper.ReadXml(EConfigurationInfoType.FAMILYGROUP, x => x.FamilyGroups);
            string DbOrderTypeXml = await helper.ReadXml(EConfigurationInfoType.ORDERTYPE, x => x.OrderType);
            string DbTenderMediaXml = await helper.ReadXml(EConfigurationInfoType.TENDERMEDIA, x => x.TenderMedia);
            string DbDiscountXml = await helper.ReadXml(EConfigurationInfoType.DISCOUNTDEFINITIONS, x => x.Discounts);
            string DbServiceChargeXml = await helper.ReadXml(EConfigurationInfoType.SERVICECHARGE, x => x.ServiceCharge);
            string DbSubMenuLevelXml = await helper.ReadXml(EConfigurationInfoType.SUBMENULEVEL, x => x.SubMenuLevel);
            string DbMainMenuLevelXml = await helper.ReadXml(EConfigurationInfoType.MAINMENULEVEL, x => x.MainMenuLevel);
            string DbMenuLevelXml = await helper.ReadXml(EConfigurationInfoType.MENULEVEL, x => x.MenuLevel);

            // Each upload passes the same type that was used for its read, and that type alone
            // decides the file name.
            await SaveXmlToBlob(EConfigurationInfoType.MENUITEMMASTERS, DbMenuItemMasterXml);
            await SaveXmlToBlob(EConfigurationInfoType.MENUITEMPRICE, DbMenuItemPriceXml);
            await SaveXmlToBlob(EConfigurationInfoType.MENUITEMCLASS, DbMenuItemClassXml);        
            await SaveXmlToBlob(EConfigurationInfoType.MENUITEMDEFINITIONS, DbMenuItemDefinitionXml);
            await SaveXmlToBlob(EConfigurationInfoType.MAJORGROUP, DbMajorGroupXml);
            await SaveXmlToBlob(EConfigurationInfoType.FAMILYGROUP, DbFamilyGroupXml);
            await SaveXmlToBlob(EConfigurationInfoType.ORDERTYPE, DbOrderTypeXml);
            await SaveXmlToBlob(EConfigurationInfoType.TENDERMEDIA, DbTenderMediaXml);
            await SaveXmlToBlob(EConfigurationInfoType.DISCOUNTDEFINITIONS, DbDiscountXml);
            await SaveXmlToBlob(EConfigurationInfoType.SERVICECHARGE, DbServiceChargeXml);
            await SaveXmlToBlob(EConfigurationInfoType.SUBMENULEVEL, DbSubMenuLevelXml);
            await SaveXmlToBlob(EConfigurationInfoType.MAINMENULEVEL, DbMainMenuLevelXml);
            await SaveXmlToBlob(EConfigurationInfoType.MENULEVEL, DbMenuLevelXml);

        }

        /// <summary>
        /// Uploads one table's XML text; the request shape matches the one ExportItem86List builds
        /// for its JSON file.
        /// </summary>
        private async Task SaveXmlToBlob(EConfigurationInfoType infoType, string menuFileData)
        {
            // The file name comes from the table's XML node name, so every type passed here needs
            // an entry in that map or the lookup throws.
            var fileName = SimphonyXMLFileNames.xmlNodeNames[infoType] + ".xml";
            // For a node name N the path is "menu/N.xml", the same folder ExportItem86List writes
            // item86List.json to.
            var filePath = "menu" + "/" + fileName;
            // Encoding.UTF8.GetBytes adds no byte order mark, and a null string would throw
            // ArgumentNullException here.
            byte[] fileContent = Encoding.UTF8.GetBytes(menuFileData);
            var request = new UploadRequest()
            {
                PosConnectorConfigurationId = proxyIdentity.PosConnectorConfigurationId,
                FilePath = filePath,
                FileContent = fileContent
            };
            // A new agent client is made for every file.
            var client = await proxyMenuIntegration.GetClient(proxyIdentity);
            // Any upload exception propagates out of ExportMenu and skips the remaining files;
            // ConfigureAwait(false) is harmless because nothing runs after it.
            await client.UploadAsync(request).ConfigureAwait(false);
        }
    }
}
