/*
 * Defines the client contract for storing audit events and subscriber or subscription settings and
 * for reading audit events back, with each call's outcome wrapped in a Result.
 */
using Eldatec.Platform.Contracts.Common;
using Eldatec.Platform.Contracts.Gem;
using Gem.Data;

namespace Eldatec.Platform.Client.Gem;

public interface IGemClient
{
    Task<Result<string>> PutAuditEventAsync(Event @event);
    Task<Result<IEnumerable<Event>>> GetAuditEventsAsync(GetEventsRequest request);
    /// <summary>
    /// Takes the same request type as GetAuditEventsAsync.
    /// </summary>
    Task<Result<IEnumerable<Event>>> GetAuditEventsV3Async(GetEventsRequest request);

    Task<Result<string>> PutSubscribersAsync(PutSubscribersRequest request);
    Task<Result<string>> PutSubscriptionsAsync(PutSubscriptionsRequest request);
}
