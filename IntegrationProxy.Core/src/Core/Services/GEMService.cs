using Serilog;
using System.Collections.Concurrent;
using IntegrationProxy.Core.Models;
using Sentry;

namespace IntegrationProxy.Core.Services
{
    /// <summary>
    /// Sends events straight away when the host is reachable, otherwise holds them in an in-memory
    /// queue that ProcessQueueAsync drains one at a time; queued events are lost if the process
    /// stops.
    /// </summary>
    public class GEMService : IGEMService
    {
        private readonly EventService _eventService;
        private readonly IdentityService _identityService;
        private readonly ConcurrentQueue<EventData> eventQueue = new ConcurrentQueue<EventData>();
        private readonly CancellationTokenSource cts = new CancellationTokenSource();
        private int processing;

        public GEMService(EventService eventService, IdentityService identityService)
        {
            _eventService = eventService;
            _identityService = identityService;
        }

        public async Task EnqueueEventAsync(EventData eventData)
        {
            // Check if the internet connection is available
            if (await IsInternetAvailable())
            {
                try
                {
                    Log.Logger.Information($"Enqueue event initiated.");

                    // Send event immediately if online; a failed send queues it for later processing.
                    if (!await _eventService.SendEventAsync(
                        eventData.Category,
                        eventData.Type,
                        eventData.Message,
                        eventData.Severity,
                        eventData.Data,
                        eventData.SessionId
                    ))
                        eventQueue.Enqueue(eventData);
                    return;
                }
                catch (Exception ex)
                {
                    // A failed send queues the event for later processing.
                    eventQueue.Enqueue(eventData);
                    if (NetworkErrors.IsTransient(ex))
                    {
                        Log.Logger.Warning(ex, "Transient network failure sending event in EnqueueEventAsync.");
                        return;
                    }

                    SentrySdk.CaptureException(ex);
                    Log.Logger.Error(ex, "Failed to send event in EnqueueEventAsync.");
                }
            }
            else
            {
                // If offline, queue the event
                Log.Logger.Information("Internet connection unavailable. Event added to the queue for later processing.");
                eventQueue.Enqueue(eventData);
            }
        }

        /// <summary>
        /// Reachability means a successful GET on the stored NGE host; a missing identity or host,
        /// a non-2xx status, or any exception all give false.
        /// </summary>
        public async Task<bool> IsInternetAvailable()
        {
            try
            {
                var identity = this._identityService.Read();
                var url = identity?.EldatecNgeHost;

                // A new HttpClient per check means a fresh connection on every probe, which
                // happens once per queued event.
                using var httpClient = new HttpClient();
                var request = await httpClient.GetAsync(url);
                return request.IsSuccessStatusCode;
            }
            catch
            {
                return false; // If an exception occurs, assume no internet connection
            }
        }

        /// <summary>
        /// Runs until StopProcessing; events go out in FIFO order, with one reachability probe
        /// before each. A call while a loop is already running returns at once.
        /// </summary>
        public async Task ProcessQueueAsync()
        {
            if (Interlocked.Exchange(ref processing, 1) == 1)
                return;
            Log.Logger.Information("Starting queue processing service.");

            // Continue processing while the service is running
            while (!cts.Token.IsCancellationRequested)
            {
                try
                {
                    // Process all events in the queue if available
                    if (!eventQueue.IsEmpty)
                    {
                        Log.Logger.Information($"Queue contains {eventQueue.Count} event(s) for processing.");

                        // Check if the internet is available before processing events
                        if (await IsInternetAvailable() && eventQueue.TryPeek(out var eventData))
                        {
                            Log.Logger.Information($"Processing event : {eventData.Category} - {eventData.Type} - {eventData.Message} - {eventData.SessionId}");
                            // The event leaves the queue only once it is delivered; a failed send
                            // is tried again after the offline delay.
                            if (!await _eventService.SendEventAsync(
                                eventData.Category,
                                eventData.Type,
                                eventData.Message,
                                eventData.Severity,
                                eventData.Data,
                                eventData.SessionId))
                            {
                                await Task.Delay(5000, cts.Token);
                                continue;
                            }
                            eventQueue.TryDequeue(out _);
                            Log.Logger.Information($"Event successfully processed : {eventData.Category} - {eventData.Type} - {eventData.Message} - {eventData.SessionId}");

                        }
                        else
                        {
                            Log.Logger.Warning("Internet connection not available, will retry later.");
                            // Waits 5 s between probes while offline, and 1 s when the queue is
                            // empty.
                            await Task.Delay(5000, cts.Token);
                        }
                    }
                    else
                    {
                        // Idle delay to prevent tight loop when there's nothing to process
                        await Task.Delay(1000, cts.Token);
                    }
                }
                catch (OperationCanceledException)
                {
                    Log.Logger.Information("Queue processing operation was canceled.");
                    break; // Exit if the task is canceled
                }
                catch (Exception ex)
                {
                    // Log and handle any general exceptions gracefully
                    Log.Logger.Error(ex, "An error occurred while processing the event queue. Retrying in 5 seconds.");
                    // A cancellation during this delay is not caught by the catches above, so it
                    // leaves the method as an exception.
                    await Task.Delay(5000, cts.Token);
                }
            }

            Log.Logger.Information("Queue processing service stopped.");
            processing = 0;
        }

        public void StopProcessing()
        {
            cts.Cancel();
        }
    }
}
