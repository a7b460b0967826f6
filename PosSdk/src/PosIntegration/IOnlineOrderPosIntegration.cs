using Grpc.Core;
using Pos.Sdk.Protos;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Pos.Sdk.PosIntegration
{
    /// <summary>
    /// Interface IOnlineOrderPosIntegration
    /// </summary>
    public interface IOnlineOrderPosIntegration
    {
        /// <summary>
        /// Gets the open check.
        /// </summary>
        /// <param name="integrationConfig">The integration configuration.</param>
        /// <param name="sessionId">The session identifier.</param>
        /// <param name="tableInfo">The table information.</param>
        /// <returns>Task&lt;GetOpenCheckReply&gt;.</returns>
        Task<GetOpenCheckReply> GetOpenCheck(PosIntegrationConfig integrationConfig, string sessionId, PosTableInfo tableInfo);

        /// <summary>
        /// Orders the open check.
        /// </summary>
        /// <param name="integrationConfig"></param>
        /// <param name="sessionId"></param>
        /// <param name="tableInfo"></param>
        /// <param name="orderId">The order identifier.</param>
        /// <param name="items"></param>
        /// <returns>Task&lt;AddOpenCheckReply&gt;</returns>
        Task<AddOpenCheckReply> AddOpenCheck(PosIntegrationConfig integrationConfig, string sessionId, PosTableInfo tableInfo, string orderId,
            IEnumerable<OnlineOrderProductChoice> items);

        /// <summary>
        /// Finishes an open check for the given session, table and order, applying the supplied
        /// payments. The same config, session and table values used in GetOpenCheck and
        /// AddOpenCheck identify which check is meant. Implementations receive payments as an
        /// enumerable, so they should not assume it can be enumerated more than once or is already
        /// materialized.
        /// </summary>
        Task<CloseOpenCheckReply> CloseOpenCheck(PosIntegrationConfig integrationConfig, string sessionId, PosTableInfo tableInfo, string orderId, IEnumerable<OnlineOrderPayment> payments);
    }
}
