using System.Diagnostics;

using Eldatec.Platform.Client.Configuration;
using Gem.Data;

using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

namespace Eldatec.Platform.Client.Common;

/// <summary>
/// Background service for draining the Gem events queue with fast, bounded shutdown.
/// </summary>
/// <remarks>
/// Spawns a few workers (see <see cref="GemEmissionSettings.DrainWorkerCount"/>) that race
/// <see cref="GemEventsQueue.Reader"/>. A per-event send failure retries with a short delay that
/// never pauses the other workers. Shutdown completes the queue, waits up to the host's shutdown
/// grace period for the workers to finish, then cancels any remaining work so the host can exit promptly.
/// </remarks>
public class GemEventBackgroundService : BackgroundService {
	#region Fields

	/// <summary>Configured queue.</summary>
	private readonly GemEventsQueue gemEventsQueue;

	/// <summary>Platform client used to send events.</summary>
	private readonly IPlatformClient platformClient;

	/// <summary>Logger.</summary>
	private readonly ILogger<GemEventBackgroundService> logger;

	/// <summary>Tunables (drain workers, retry counts/delays, slow-send threshold).</summary>
	private readonly GemEmissionSettings settings;

	/// <summary>Long-lived worker tasks.</summary>
	private Task[] workers = [];

	/// <summary>Periodic queue-depth telemetry task.</summary>
	private Task telemetry = Task.CompletedTask;

	/// <summary>Hard stop signal, fired once the shutdown wait ends.</summary>
	private readonly CancellationTokenSource hardStop = new();

	/// <summary>Count of events successfully transmitted since the service started. Diagnostic.</summary>
	private long totalProcessed;

	/// <summary>Count of events that failed permanently after retries.</summary>
	private long totalFailed;

	/// <summary>Number of send operations currently in flight.</summary>
	private int currentInFlight;

	/// <summary>Maximum concurrent sends observed.</summary>
	private int maxObservedInFlight;
	#endregion
	#region Constructor

	/// <summary>
	/// Initializes a new instance of the <see cref="GemEventBackgroundService"/> class.
	/// </summary>
	/// <param name="gemEventsQueue">Configured queue.</param>
	/// <param name="platformClient">Platform client.</param>
	/// <param name="logger">Logger.</param>
	/// <param name="settings">Drain tunables; defaults are applied when omitted.</param>
	public GemEventBackgroundService(GemEventsQueue gemEventsQueue, IPlatformClient platformClient, ILogger<GemEventBackgroundService> logger, GemEmissionSettings? settings = null) {
		// Both the queue and this service take the settings from the same container singleton, so
		// worker count and capacity always come from one resolved instance.
		this.gemEventsQueue = gemEventsQueue;
		this.platformClient = platformClient;
		this.logger = logger;
		this.settings = settings ?? new GemEmissionSettings();
	}

	#endregion
	#region diagnostics

	/// <summary>
	/// Count of events successfully transmitted since the service started.
	/// </summary>
	public long TotalProcessed
		=> Interlocked.Read(ref totalProcessed);

	/// <summary>
	/// Count of events permanently failed after retries since the service started.
	/// </summary>
	public long TotalFailed
		=> Interlocked.Read(ref totalFailed);

	/// <summary>
	/// Maximum number of concurrent sends observed during the service's lifetime.
	/// </summary>
	public int MaxObservedInFlight
		=> Volatile.Read(ref maxObservedInFlight);
	#endregion


	#region BackgroundService

	/// <summary>
	/// Starts the drain workers and the telemetry task, then parks until host shutdown.
	/// </summary>
	/// <param name="stoppingToken">Host shutdown token.</param>
	protected override async Task ExecuteAsync(CancellationToken stoppingToken) {
		// A zero or negative worker count is raised to one so the queue is always drained.
		var workerCount = Math.Max(1, settings.DrainWorkerCount);

		logger.LogInformation("{Service} started. Workers: {Workers}, QueueCapacity: {Capacity}, Policy: drop-newest.", nameof(GemEventBackgroundService), workerCount, gemEventsQueue.Capacity);

		workers = new Task[workerCount];

		// Workers take the hard-stop token rather than the host token, so they keep draining after
		// the host asks to stop until StopAsync cancels them.
		for(var i = 0; i < workerCount; i++)
			workers[i] = DrainLoopAsync(hardStop.Token);

		// Telemetry also ends on the hard stop, so queue health is still logged while the shutdown
		// drain runs.
		telemetry = TelemetryLoopAsync(hardStop.Token);

		// Stay alive for the host, but return promptly on host shutdown; StopAsync then drives the
		// bounded drain instead of this task holding BackgroundService.StopAsync open.
		try {
			// The infinite delay only keeps ExecuteAsync alive; it returns as soon as the host
			// signals, which lets base.StopAsync finish at once.
			await Task.Delay(Timeout.InfiniteTimeSpan, stoppingToken);
		} catch(OperationCanceledException) { /* host stopping */ }
	}

	/// <summary>
	/// Stops accepting events, waits up to the host's grace period for the queue to drain, then cancels
	/// any remaining work so the host can exit promptly.
	/// </summary>
	/// <param name="cancellationToken">Host shutdown token (host grace period).</param>
	public override async Task StopAsync(CancellationToken cancellationToken) {
		// Close the queue so application code stops attempting enqueues during shutdown.
		gemEventsQueue.Complete();

		// Release the base execution loop; this task parks until host cancellation.
		await base.StopAsync(cancellationToken);

		// Drain best-effort within the host's grace period.
		try {
			// The workers finish on their own once the completed channel is empty; if the grace
			// period ends first, the wait is abandoned and the remaining events are counted in the
			// warning.
			await Task.WhenAll(workers).WaitAsync(cancellationToken);
		} catch(OperationCanceledException) {
			logger.LogWarning("{Service} shutdown deadline reached with {Depth} event(s) still queued; aborting remainder.", nameof(GemEventBackgroundService), gemEventsQueue.Count);
		} finally {
			// This runs on both paths so that stuck sends, retry delays and the telemetry loop end
			// even when the drain did finish.
			hardStop.Cancel(); // unblocks stuck workers and the telemetry loop
		}

		// The counters are read after the hard stop, so events still queued at this point are not
		// sent by this service.
		logger.LogInformation("{Service} stopped. QueueDepth: {Depth}, Dropped: {Dropped}, Processed: {Processed}, Failed: {Failed}.", nameof(GemEventBackgroundService), gemEventsQueue.Count, gemEventsQueue.DroppedCount, TotalProcessed, TotalFailed);
	}

	/// <summary>
	/// Fires the hard stop, ending any workers and the telemetry loop still running.
	/// </summary>
	public override void Dispose() {
		// The source is cancelled, not disposed: a host stopped from outside while it runs (a test
		// host) can dispose the service before an ongoing StopAsync reaches its own Cancel call.
		hardStop.Cancel();
		base.Dispose();
	}
	#endregion
	#region Loops

	/// <summary>
	/// Worker loop: claim events from the shared reader and send them until cancelled or the
	/// channel completes. Retained as a long-lived task so it can be tracked for deadline accounting.
	/// </summary>
	/// <param name="token">Cancellation that aborts work past the shutdown drain deadline.</param>
	private async Task DrainLoopAsync(CancellationToken token) {
		try {
			// ReadAllAsync returns once the channel is completed and empty, which is the normal
			// way a worker ends during shutdown.
			await foreach(var @event in gemEventsQueue.Reader.ReadAllAsync(token)) {
				await SendWithRetryAsync(@event, token);
			}
		} catch(OperationCanceledException) when(token.IsCancellationRequested) {
			// expected on shutdown
		} catch(Exception exc) {
			// Any other exception ends only this worker; the rest keep reading from the shared
			// queue.
			logger.LogError(exc, "{Service} drain worker terminated unexpectedly and will not process further events.", nameof(GemEventBackgroundService));
		}
	}


	/// <summary>
	/// Sends a single event with bounded retry. A failure here never affects other workers' events;
	/// the retry delay only parks this worker for one attempt's backoff window. Each failed attempt
	/// is logged as a warning and an exhausted retry loop is recorded as a permanent failure.
	/// </summary>
	/// <param name="event">Event to transmit.</param>
	/// <param name="token">Cancellation propagated from the hosting service.</param>
	private async Task SendWithRetryAsync(Event @event, CancellationToken token) {
		var sw = Stopwatch.StartNew();
		// The value from the increment is this send's view of concurrency and feeds the high-water
		// mark without a separate read.
		var observedInFlight = Interlocked.Increment(ref currentInFlight);

		UpdateMaxInFlight(observedInFlight);

		try {
			var attempt = 0;

			// MaxRetryAttempts counts retries, so the total is MaxRetryAttempts + 1 tries; with 3
			// that makes 4 sends and 3 delays.
			while(attempt <= settings.MaxRetryAttempts) {
				try {
					// The send takes no token, so the hard stop cannot cut off a request that is
					// already in flight; only the delay between tries sees cancellation.
					var result = await platformClient.PutAuditEventAsync(@event);

					if(result.IsSuccess) {
						sw.Stop();
						Interlocked.Increment(ref totalProcessed);
						LogSuccess(@event, sw.ElapsedMilliseconds);

						return;
					}

					logger.LogWarning("GEM event send failed (attempt {Attempt}/{MaxAttempts}). Category: {Category}, Type: {Type}, Error: {Error}", attempt + 1, settings.MaxRetryAttempts + 1, @event.Category, @event.Type, result.Error?.Message);
				}
				catch(Exception exc) when(!token.IsCancellationRequested) {
					logger.LogWarning(exc, "GEM event send exception (attempt {Attempt}/{MaxAttempts}). Category: {Category}, Type: {Type}", attempt + 1, settings.MaxRetryAttempts + 1, @event.Category, @event.Type);
				}

				// Never delay past a fired hard-stop token.
				if(attempt < settings.MaxRetryAttempts)
					await Task.Delay(settings.RetryDelayMs, token);

				attempt++;
			}
		
			// A failed result and a thrown exception both count as one try; only running out of
			// tries reaches this line.
			Interlocked.Increment(ref totalFailed);

			logger.LogError("GEM event permanently failed after {MaxAttempts} attempt(s). Category: {Category}, Type: {Type}, Token: {Token}", settings.MaxRetryAttempts + 1, @event.Category, @event.Type, @event.Token);
		} finally {
			// This runs on success, failure and cancellation, so the in-flight count cannot drift
			// upward.
			Interlocked.Decrement(ref currentInFlight);
		}
	}

	/// <summary>
	/// Records a successful send, warning when the elapsed time exceeds the slow-send threshold.
	/// </summary>
	/// <param name="event">Event that was sent.</param>
	/// <param name="elapsedMs">Elapsed wall-clock time in milliseconds.</param>
	private void LogSuccess(Event @event, long elapsedMs) {
		// A send that takes exactly the threshold still counts as normal; the time covers every
		// try and the delays between them.
		if(elapsedMs <= settings.SlowSendWarningMs) {
			logger.LogInformation("GEM event sent in {Elapsed}ms. Remaining in queue: {QueueDepth}.", elapsedMs, gemEventsQueue.Count);

			return;
		}

		logger.LogWarning("GEM event sent but took {Elapsed}ms. Category: {Category}, Type: {Type}, Remaining in queue: {QueueDepth}.", elapsedMs, @event.Category, @event.Type, gemEventsQueue.Count);
	}
	#endregion
	#region Monitoring

	/// <summary>
	/// Emits queue-saturation and concurrency telemetry on a fixed interval until cancelled.
	/// </summary>
	/// <param name="stoppingToken">Cancellation that ends the telemetry cycle.</param>
	private async Task TelemetryLoopAsync(CancellationToken stoppingToken) {
		// The interval is at least one second, so a zero setting cannot make the loop spin.
		var interval = TimeSpan.FromSeconds(Math.Max(1, settings.TelemetryIntervalSeconds));

		try {
			while(!stoppingToken.IsCancellationRequested) {
				await Task.Delay(interval, stoppingToken);

				LogQueueHealth();
			}
		} catch(OperationCanceledException) { /* expected on shutdown */ }
	}

	/// <summary>
	/// Emits a severity-tiered snapshot of queue depth, drop count, and concurrency. Visible alerting
	/// simply observes depth approaching the configured capacity, or any non-zero drop count.
	/// </summary>
	private void LogQueueHealth() {
		var depth = gemEventsQueue.Count;
		var dropped = gemEventsQueue.DroppedCount;
		var capacity = gemEventsQueue.Capacity;
		// This is the peak since start, not the live in-flight count, so the MaxInFlight figure
		// never goes down.
		var inFlight = MaxObservedInFlight;

		// Error: queue full and/or any drops happened.
		if(dropped > 0 || depth >= capacity) {
			logger.LogError("GEM emission at capacity. QueueDepth: {Depth}/{Capacity}, Dropped: {Dropped}, Processed: {Processed}, Failed: {Failed}, MaxInFlight: {MaxInFlight}/{Workers}.", depth, capacity, dropped, TotalProcessed, TotalFailed, inFlight, settings.DrainWorkerCount);
			return;
		}

		// Warning: queue depth at or above half capacity; elevated risk even if nothing dropped yet.
		if(depth >= capacity / 2) {
			logger.LogWarning("GEM emission queue elevated. QueueDepth: {Depth}/{Capacity}, Dropped: {Dropped}, Processed: {Processed}, Failed: {Failed}, MaxInFlight: {MaxInFlight}/{Workers}.", depth, capacity, dropped, TotalProcessed, TotalFailed, inFlight, settings.DrainWorkerCount);
			return;
		}

		// Healthy: informational only.
		logger.LogInformation("GEM emission healthy. QueueDepth: {Depth}/{Capacity}, Dropped: {Dropped}, Processed: {Processed}, Failed: {Failed}, MaxInFlight: {MaxInFlight}/{Workers}.", depth, capacity, dropped, TotalProcessed, TotalFailed, inFlight, settings.DrainWorkerCount);
	}

	/// <summary>
	/// Atomically updates the max-observed-in-flight counter using a CAS loop.
	/// </summary>
	/// <param name="observed">Currently observed in-flight count.</param>
	private void UpdateMaxInFlight(int observed) {
		int currentMax;

		// The loop stops once the stored maximum is at least the observed value, including when
		// another thread raised it between the read and the swap.
		while(observed > (currentMax = Volatile.Read(ref maxObservedInFlight))) {
			if(Interlocked.CompareExchange(ref maxObservedInFlight, observed, currentMax) == currentMax)
				return;
		}
	}
	#endregion
}
