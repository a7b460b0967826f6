/*
 * Settings for the Simphony integration, read from the proxy's PosConfig. They supply the revenue
 * center, API employee number and inventory check threshold used by the order and export code.
 */
using Newtonsoft.Json;
using Pos.Sdk.PosIntegration;
using System.Collections.Generic;

namespace Pos.Oracle.Simphony.Gen1
{
    public class SimphonyIntegrationConfiguration : IInventoryCheckConfiguration
    {
        public string EldatecAgentAPIHost1 { get; set; }

        public string EldatecAgentAPIHost2 { get; set; }

        public string EldatecAgentAPIHost3 { get; set; }

        public string SimphonyApiHost { get; set; }

        public int SimphonyApiPort { get; set; }

        public int RevenueCenterCodeRvc { get; set; }

        public int ApiEmployeeNumber { get; set; }

        public int DefaultMenuLevel { get; set; }

        public int? DefaultHierarchyId { get; set; }

        public string MainCategorySource { get; set; } = "FamilyGroup";

        public bool EnableInventoryCheck {  get; set; }
        public int? InventoryCheckIntervalMinutes { get; set; }
        /// <summary>
        /// The unavailable-item export reads a null threshold as 0.
        /// </summary>
        public int? InventoryCheckThreshold { get; set; }

        /// <summary>
        /// Defaults to an empty string rather than null.
        /// </summary>
        public string IgnoredConditmentGroups { get; set; } = "";

        /// <summary>
        /// Alternative Values
        /// </summary>
        [JsonProperty]
        public List<OracleAlternateValues> AlternateValuesLevels { get; set; } = new List<OracleAlternateValues>();


        /// <summary>
        /// Is PosSimphonyAgentAPI V2
        /// </summary>
        public bool? IsAgentV2 { get; set; } = false;
    }

    /// <summary>
    /// Uses Id Instead of Name because it will be easier to identify alt fields
    /// </summary>
    public class OracleAlternateValues
    {
        /// <summary>
        /// Private parameterless constructor marked for Json.NET, so deserialization can build
        /// instances while other code must pass an Id.
        /// </summary>
        [JsonConstructor]
        private OracleAlternateValues()
        {
        }

        public OracleAlternateValues(string Id)
        {
            this.Id = Id;
        }

        public string Id { get; set; }
        public int? Level { get; set; }
        public int? Hierarchy { get; set; }
    }
}
