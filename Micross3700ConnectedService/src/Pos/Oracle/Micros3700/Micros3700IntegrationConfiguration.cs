/*
 * Holds connection settings for the Micros 3700 database and POS API, along with the
 * inventory-check options that IInventoryCheckConfiguration requires.
 */
using Pos.Sdk.PosIntegration;

namespace Pos.Oracle.Micros3700
{
    public class Micros3700IntegrationConfiguration : IInventoryCheckConfiguration
    {
        public string? EldatecAgentAPIHost { get; set; }

        public string Micros3700Host { get; set; } = "127.0.0.1:2638";
        public string Micros3700DatabaseName { get; set; } = "micros";
        /// <summary>
        /// Username and password have no default: null! only silences nullability warnings, so both
        /// stay null until they are set.
        /// </summary>
        public string Micros3700Username { get; set; } = null!;
        public string Micros3700Password { get; set; } = null!;

        public string SqlAnywhereVersion { get; set; } = "SQL Anywhere 16";

        public string Micros3700PosApiAddress { get; set; } = "http://127.0.0.1/ResPosApiWeb/ResPosApiWeb.asmx";

        public bool EnableInventoryCheck { get; set; } = false;
        public int? InventoryCheckIntervalMinutes { get; set; }
        public int? InventoryCheckThreshold { get; set; }
    }
}
