/*
 * Connection settings for one station: agent host, IP, port and station ID. IsAgentV2 defaults to
 * false when not supplied.
 */
namespace Pos.PixelPoint.Core.Models
{
    public class PixelPointIntegrationConfiguration
    {
        public string EldatecAgentAPIHost1 { get; set; } = null!;
        public string Ip { get; set; } = null!;
        public int Port { get; set; }
        public string StationID { get; set; } = null!;

        public bool IsAgentV2 { get; set; } = false;
    }
}
