using Pos.Sdk.PosIntegration;
using Pos.Sdk.Shared;
using System.Threading.Tasks;

namespace Pos.Sdk
{
    public interface IPosSdkMenuService
    {
        /// <summary>
        /// Both calls look up data by connector configuration identifier.
        /// </summary>
        Task<PosReadOnlyMenuDto> GetMenu(string posConnectorConfigurationId);
        Task<PosReadOnlyMenuDiscountDto> GetMenuDiscount(string posConnectorConfigurationId);
    }
}
