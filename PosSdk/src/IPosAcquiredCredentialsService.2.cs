using Pos.Sdk.Protos;
using System.Threading.Tasks;

namespace Pos.Sdk
{
    /// <summary>
    /// Interface IPosAcquiredCredentialsService
    /// </summary>
    public interface IPosAcquiredCredentialsService
    {
        /// <summary>
        /// Stores the acquired credentials asynchronous.
        /// </summary>
        /// <param name="posConnectorConfigurationId">The pos connector configuration identifier.</param>
        /// <param name="posAcquiredCredentials">The pos acquired credentials.</param>
        Task StoreAcquiredCredentialsAsync(string posConnectorConfigurationId, PosAcquiredCredentials posAcquiredCredentials);
    }
}
