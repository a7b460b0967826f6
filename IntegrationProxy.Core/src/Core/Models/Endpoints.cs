/*
 * Holds one endpoint string for each environment (test, reg, stage, prod) in two classes of the
 * same shape, one per host family; each defaults to empty, so an unset environment reads as an
 * empty string and not null.
 */
namespace IntegrationProxy.Core.Models
{
    public class ApimEnvironmentEndpoints
    {
        public string Test { get; set; } = string.Empty;
        public string Reg { get; set; } = string.Empty;
        public string Stage { get; set; } = string.Empty;
        public string Prod { get; set; } = string.Empty;
    }

    public class NgeEnvironmentEndpoints
    {
        public string Test { get; set; } = string.Empty;
        public string Reg { get; set; } = string.Empty;
        public string Stage { get; set; } = string.Empty;
        public string Prod { get; set; } = string.Empty;
    }
}
