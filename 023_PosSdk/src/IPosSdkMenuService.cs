namespace Pos.Sdk
{
    using Pos.Sdk.PosIntegration;
    using Pos.Sdk.Shared;
    using System.Threading.Tasks;

    /// <summary>
    /// Service for the connector layer to retrieve Menu + Items
    /// </summary>
    public interface IPosSdkMenuService
    {
        /// <summary>
        /// Each call returns the newest menu snapshot for the configuration id.
        /// </summary>
        Task<PosReadOnlyMenuDto> GetMenu(string posConnectorConfigrationId);
        Task<PosReadOnlyMenuDiscountDto> GetMenuDiscount(string posConnectorConfigurationId);
    }
}
