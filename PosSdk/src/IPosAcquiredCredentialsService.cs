using Pos.Sdk.Protos;
using System.Threading.Tasks;

namespace Pos.Sdk
{
    /// <summary>
    /// A null refresh or access token is stored as null rather than as an empty token.
    /// </summary>
    public interface IPosAcquiredCredentialsService
    {
        /// <summary>
        /// Updates PosCredentials on PosConnectorConfiguration
        /// </summary>
        /// <param name="posConnectorConfigurationId">The id of the record to be updated</param>
        /// <param name="posAcquiredCredentials">DTO containing updated inputs</param>
        /// <returns>Void</returns>
        Task StoreAcquiredCredentialsAsync(string posConnectorConfigurationId, PosAcquiredCredentials posAcquiredCredentials);
    }
}
