using System.Threading.Channels;

using Eldatec.Platform.Client.Configuration;
using Gem.Data;

namespace Eldatec.Platform.Client.Common;

/// <summary>
/// Bounded, shared queue of <see cref="Event"/>s awaiting transmission.
/// </summary>
/// <remarks>
/// Multi-producer (application code), multi-consumer (drain workers), <b>FIFO</b> order. The queue
/// is bounded to cap unbounded memory growth; callers see a non-blocking enqueue API and the
/// consuming service must drain the channel or new events will be dropped once capacity is reached.
/// </remarks>
public class GemEventsQueue {
	#region Fields
	/// <summary>Underlying bounded channel.</summary>
	private readonly Channel<Event> _channel;

	/// <summary>Count of events dropped because the queue was full at enqueue time.</summary>
	private long _droppedCount;

	/// <summary>Set once <see cref="Complete"/> runs so post-shutdown enqueues are not counted as drops.</summary>
	private bool _completed;
	#endregion
	#region Constructor
	/// <summary>
	/// Initializes a new instance of the <see cref="GemEventsQueue"/> class.
	/// </summary>
	/// <param name="settings">Capacity settings; defaults are applied when omitted.</param>
	public GemEventsQueue(GemEmissionSettings? settings = null) {
		// The queue uses its own default settings when none are given; these can differ from the
		// settings the service was given.
		settings ??= new GemEmissionSettings();

		// A zero or negative capacity would make the bounded channel options throw, so it is
		// raised to one.
		Capacity = Math.Max(1, settings.QueueCapacity);

		// Wait mode together with TryWrite means a full channel just refuses the write; no
		// existing event is evicted and no caller blocks.
		_channel = Channel.CreateBounded<Event>(new BoundedChannelOptions(Capacity) {
			FullMode = BoundedChannelFullMode.Wait, // we drop via TryWrite in EnqueueEvent() instead
			SingleReader = false,
			SingleWriter = false
		});
	}
	#endregion

	#region Public Functions

	/// <summary>
	/// Maximum number of events the queue will hold before new events are dropped.
	/// </summary>
	public int Capacity { get; }

	/// <summary>
	/// Number of events currently waiting to be drained.
	/// </summary>
	public int Count
		=> _channel.Reader.Count;

	/// <summary>
	/// Count of events dropped due to the queue being full since the service started.
	/// </summary>
	public long DroppedCount
		=> Interlocked.Read(ref _droppedCount);

	/// <summary>
	/// Reader consumed by the drain workers.
	/// </summary>
	public ChannelReader<Event> Reader
		=> _channel.Reader;
	#endregion

	#region Queue Management

	/// <summary>
	/// Adds a single event to the queue without blocking.
	/// </summary>
	/// <param name="gemEvent">Event to enqueue.</param>
	/// <returns>
	/// <see langword="true"/> when the event was accepted; <see langword="false"/> when the queue
	/// was full or closed and the event was dropped.
	/// </returns>
	public bool EnqueueEvent(Event gemEvent) {
		// TryWrite returns false both when the channel is full and when it has been completed.
		if(_channel.Writer.TryWrite(gemEvent))
			return true;

		// The flag is set before the writer is completed, so a refused write after completion is
		// not counted as a drop; one refused just before the flag is set is counted.
		if(!Volatile.Read(ref _completed))
			Interlocked.Increment(ref _droppedCount);

		return false;
	}

	/// <summary>
	/// Closes the queue to further enqueues. Workers continue draining whatever is already buffered.
	/// </summary>
	public void Complete() {
		// The flag must be written before TryComplete so that an enqueue that sees the channel
		// closed also sees the flag.
		Volatile.Write(ref _completed, true);
		// TryComplete does not throw on repeat calls, so calling Complete more than once is
		// harmless.
		_channel.Writer.TryComplete();
	}
	#endregion
}
