/*
 * Builds the list of currently unavailable menu items from Simphony menu item definitions.
 * GetItem86List reads the definitions XML through SimphonySoapHelper and deserializes it. It tests
 * each definition against the configured InventoryCheckThreshold and collects the master object
 * numbers of the definitions that fail. A failed deserialization yields an empty list rather than
 * an error.
 */
using Pos.Interface.GEM;
using Pos.Oracle.Simphony.Gen1.Models;
using Pos.Sdk.Protos;
using Serilog;
using SimphonyPosApiWeb;
using System;
using System.Threading.Tasks;

namespace Pos.Oracle.Simphony.Gen1.ProxyIntegrations
{
    public class ExportSimphonyItem86
    {
        private readonly SimphonyIntegrationConfiguration SimphonyIntegrationConfiguration;
        private readonly IPosEventWorker? _posEventWorker;
        public ExportSimphonyItem86(SimphonyIntegrationConfiguration SimphonyIntegrationConfiguration, IPosEventWorker? posEventWorker = null)
        {
            this.SimphonyIntegrationConfiguration = SimphonyIntegrationConfiguration;
            _posEventWorker = posEventWorker;
        }

        public async Task<Item86List> GetItem86List()
        {
            var helper = new SimphonySoapHelper(SimphonyIntegrationConfiguration, _posEventWorker, "Item86 Export");
            string DbMenuItemDefinitionXml = await helper.ReadXml(EConfigurationInfoType.MENUITEMDEFINITIONS, x => x.MenuItemDefinitions);
            var dbMenuItemDefinition = helper.DeserializeXml<DbMenuItemDefinitionRoot>(DbMenuItemDefinitionXml);
            if (dbMenuItemDefinition == null)
            {
                Log.Logger.Information("Could not deserialize Item86");
                return new Item86List();
            }

            var menuItemDefinitions = dbMenuItemDefinition.DbMenuItemDefinitions;
            // A missing threshold is treated as 0, so any positive special count counts as
            // available.
            var threshold = SimphonyIntegrationConfiguration.InventoryCheckThreshold ?? 0;
            var result = new Item86List();

            foreach (var item in menuItemDefinitions)
            {
                bool isAvailable = IsItemAvailable(item, threshold);
                if (!isAvailable)
                    result.Items.Add(item.MiMasterObjNum);
            }

            return result;
        }

        /// <summary>
        /// Out-of-menu items are never available, and items without availability checking always
        /// are. With checking on, a zero count means unavailable; otherwise the count must exceed
        /// the threshold. With threshold 2, a count of 3 is available and a count of 2 is not.
        /// </summary>
        private bool IsItemAvailable(DbMenuItemDefinition item, int? itemThreshold)
        {
            if (item.OutOfMenuItem)
                return false;

            if (item.CheckAvailability)
            {
                if (item.SpecialCount != 0)
                    return item.SpecialCount > itemThreshold;

                return false;
            }

            return true;

        }

    }

}
