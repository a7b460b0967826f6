using Pos.Sdk.PosIntegration;
using Pos.Sdk.Shared;
using System.Threading.Tasks;

namespace Pos.Sdk
{
    /// <summary>
    /// Service for the connector layer to retrieve Menu + Items
    /// </summary>
    public interface IPosSdkMenuService
    {
        /// <summary>
        /// Both calls look up data by connector configuration identifier.
        /// Each call returns the newest menu snapshot for the configuration id.
        /// </summary>
        Task<PosReadOnlyMenuDto> GetMenu(string posConnectorConfigurationId);
        Task<PosReadOnlyMenuDiscountDto> GetMenuDiscount(string posConnectorConfigurationId);
    }
}
