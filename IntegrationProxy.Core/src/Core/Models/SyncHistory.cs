/*
 * Tracks the last and next run times of four sync kinds (config, menu, log and item86), each as a
 * named detail serialized under camelCase keys. The history constructor names each detail, while
 * the parameterless detail constructor leaves the name empty.
 */
using System;
using Newtonsoft.Json;

namespace IntegrationProxy.Core.Models
{
    public class SyncHistory
    {
        public SyncHistory()
        {
            ConfigSync = new SyncHistoryDetail("config");
            MenuSync = new SyncHistoryDetail("menu");
            LogSync = new SyncHistoryDetail("log");
            Item86Sync = new SyncHistoryDetail("item86");
        }

        [JsonProperty("configSync")]
        public SyncHistoryDetail ConfigSync { get; set; }

        [JsonProperty("menuSync")]
        public SyncHistoryDetail MenuSync { get; set; }

        [JsonProperty("logSync")]
        public SyncHistoryDetail LogSync { get; set; }

        [JsonProperty("item86Sync")]
        public SyncHistoryDetail Item86Sync { get; set; }
    }

    public class SyncHistoryDetail
    {
        public SyncHistoryDetail(string name)
        {
            this.SyncName = name;
        }

        public SyncHistoryDetail()
        {
            this.SyncName = string.Empty;    
        }

        [JsonProperty("syncName")]
        public string SyncName { get; set; }

        /// <summary>
        /// Null means no time has been recorded for this sync yet.
        /// </summary>
        [JsonProperty("lastSync")]
        public DateTime? LastSync { get; set; }

        [JsonProperty("nextSync")]
        public DateTime? NextSync { get; set; }
    }
}
