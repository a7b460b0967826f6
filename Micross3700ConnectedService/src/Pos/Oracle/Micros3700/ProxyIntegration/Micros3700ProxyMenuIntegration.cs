/*
 * Reads menu data from a Micros 3700 database over ODBC and uploads it as JSON files through the
 * agent service. ExportItem86List runs one query for unavailable items, uploads that list and
 * returns it. ExportMenu dumps a fixed set of tables one at a time, each to its own file under
 * menu/. Both methods parse the POS connection settings from the configuration's PosConfig and get
 * upload clients from GetClient. GetClient uses the identity's stored host and access token as
 * they are, with no token refresh here.
 */
using PosProxy.Config.Protos;
using ProxyConfiguration = PosProxy.Config.Protos.ProxyConfiguration;
using System.Data;
using System.Text;
using Eldatec.Pos.Agent.Client;
using Eldatec.Pos.Data;
using Newtonsoft.Json;
using Pos.Sdk;
using Pos.Sdk.ProxyIntegration;
using Serilog;

namespace Pos.Oracle.Micros3700.ProxyIntegration
{
    /// <summary>
    /// Holds no state, so each call works only from the configuration and identity passed in.
    /// </summary>
    public class Micros3700ProxyMenuIntegration : IMenuProxyIntegration
    {
        /// <summary>
        /// Lists object numbers of items marked out of stock or with availability tracking and a
        /// zero count remaining.
        /// </summary>
        public async Task<IEnumerable<string>> ExportItem86List(ProxyConfiguration configuration, ProxyIdentity proxyIdentity)
        {
            var posConfig = configuration.PosConfig.ToObject<Micros3700IntegrationConfiguration>();

            // The conditions are ORed, so an item flagged out of stock is listed whatever its
            // count; the INNER JOIN drops items with no mi_status row.
            var sql = @"SELECT miDef.obj_num
                            FROM micros.mi_def as miDef
                                INNER JOIN micros.mi_status as miStatus ON miDef.mi_seq = miStatus.mi_seq
                            WHERE ob_mi32_out_of_mi = 'T'
                                OR(ob_mi31_chk_mi_avail = 'T' AND available_count = 0)";

            // Nothing catches a failure here, so a failed query stops the method before anything
            // is uploaded.
            var dataSet = await MicrosPosClient.ExecuteOdbcQuery(posConfig, sql);

            // Only the first column is read; null or empty values are dropped. The list is
            // uploaded as menu/item86List.json, the JSON array the cloud side reads.
            var items = dataSet.AsEnumerable()
                .Select(a => a[0]?.ToString() ?? string.Empty)
                .Where(i => !string.IsNullOrEmpty(i)).ToList();
            // The file is a JSON string array such as ["101","205"]; no matching items uploads
            // "[]".
            var request = new UploadRequest { PosConnectorConfigurationId = proxyIdentity.PosConnectorConfigurationId, FilePath = "menu/item86List.json", FileContent = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(items)) };
            var client = await GetClient(proxyIdentity).ConfigureAwait(false);
            await client.UploadAsync(request).ConfigureAwait(false);
            // The caller gets the same list that was uploaded.
            return items;
        }

        /// <inheritdoc/>
        public async Task ExportMenu(ProxyConfiguration configuration, ProxyIdentity proxyIdentity)
        {
            var posConfig = configuration.PosConfig.ToObject<Micros3700IntegrationConfiguration>();

            // Fetch database Schema 
            var tableList = new string[]
            {
                "micros.mi_def",
                "micros.mi_price_def",
                "micros.mi_grp_def",
                "micros.fam_grp_def",
                "micros.maj_grp_def", 
                "micros.mi_price_def",
                "micros.mlvl_class_def",
                "micros.cond_grp_def",
                "micros.cond_grp_mem_def",
                "micros.cond_grp_sel_def",
                "micros.cond_grp_sel_ext_Def",
                "micros.order_type_def",
                "micros.tmed_def",
                "micros.dsvc_def",
                "micros.dsvc_slu_def",
                "micros.combo_grp_def",
                "micros.combo_def",
                "micros.combo_menu_item_def",
                "micros.combo_side_def",
                "micros.mi_combo_price_def",
                "micros.mi_type_class_def",
                "micros.combo_grp_ext_def",
                "micros.price_grp_def",
                "micros.price_tier_def",
                "micros.price_grp_status",
                "micros.em_pending_price_change_log",
                "micros.menu_panel_price_lvl_def",
                "micros.mi_combo_price_def",
                "micros.mi_status",
            };


            // micros.mi_price_def and micros.mi_combo_price_def each appear more than once in the
            // list; Distinct makes each of them queried and uploaded only once.
            foreach (var tableName in tableList.Distinct())
            {
                // Table names come only from the fixed list above; select * means the uploaded
                // columns are whatever the table holds.
                var sql = "select * from " + tableName;

                // Declared outside the try so that a failed query leaves it null for the upload
                // below.
                DataTable? menugroupload = null;
                try
                {
                    // A failed query is logged and the loop carries on, uploading a file made from
                    // a null table.
                    menugroupload = await MicrosPosClient.ExecuteOdbcQuery(posConfig, sql);
                }
                catch (Exception exception)
                {
                    Log.Logger.Error(exception, $"Unable to process table {tableName}.");
                }

                // A null table serializes to the JSON text "null".
                var json = JsonConvert.SerializeObject(menugroupload);
                var fileName = $"{tableName}.json";
                // The schema prefix stays in the name, e.g. micros.mi_def becomes
                // menu/micros.mi_def.json.
                var filePath = $"menu/{fileName}";
                var content = Encoding.UTF8.GetBytes(json);
                var request = new UploadRequest { PosConnectorConfigurationId = proxyIdentity.PosConnectorConfigurationId, FilePath = filePath, FileContent = content };
                // A new client is built for every table, each aimed at the agent path under the
                // configured host.
                var client = await GetClient(proxyIdentity).ConfigureAwait(false);
                // Uploads are awaited one after another and their errors are not caught, so a
                // failed upload ends the loop and leaves later tables unsent.
                await client.UploadAsync(request).ConfigureAwait(false);
            }
        }

        /// <inheritdoc/>
        public Task<IPosServiceAgentClient> GetClient(ProxyIdentity proxyIdentity)
        {
            // The host is joined to "/agent/" as plain text, so a host ending in '/' produces
            // "//agent/".
            return Task.FromResult<IPosServiceAgentClient>(new PosServiceAgentClient(new Uri(proxyIdentity.EldatecHost + "/agent/"), proxyIdentity.AccessToken));
        }

    }
}
