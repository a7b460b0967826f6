/*
 * Declares adding event data to a queue and processing that queue asynchronously.
 */
using IntegrationProxy.Core.Models;
using Serilog;

namespace IntegrationProxy.Core.Services
{
    public interface IGEMService
    {
        Task EnqueueEventAsync(EventData eventData);

        Task ProcessQueueAsync();
    }
}
