/*
 * Declares connecting, unsubscribing, and subscribing with callbacks for menu sync, log sync and,
 * optionally, config-changed messages.
 */
using PusherClient;
using Serilog;

namespace IntegrationProxy.Core.Services
{
    public interface IPusherService
    {
        Task SubscribeAsync(Func<Task> syncMenuMessageReceived, Func<Task> syncLogMessageReceived, Func<Task>? configChangedMessageReceived = null);

        Task ConnectAsync();

        Task Unsubscribe();
    }
}
