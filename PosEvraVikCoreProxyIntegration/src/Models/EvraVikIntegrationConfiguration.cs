namespace Pos.EvraVik.Core.Models
{
    /// <summary>
    /// Card-system settings, read from PosConfig by property name.
    /// </summary>
    public class EvraVikIntegrationConfiguration
    {
        public string SemnoxBaseAPIURL { get; set; }
        public string SemnoxLoginID { get; set; }
        public string SemnoxPassword { get; set; }
        public string SemnoxPosMachineName { get; set; }
    }
}
