/*
 * Carries an integration's health status as a record with value-based equality.
 */
namespace Eldatec.Pos.Data
{
    public record IntegrationHealthResult
    {
        public IntegrationHealthStatus Status { get; set; }
    }
}
