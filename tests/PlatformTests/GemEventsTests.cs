/*
 * Tests the GEM audit event pipeline: the bounded queue, how settings are bound from
 * configuration, and the retry loop of the background service that drains the queue. The retry
 * tests start the real service with a fake client that fails a set number of times. They poll
 * until the event is counted as processed or failed, then stop the service.
 */
using Eldatec.Platform.Client;
using Eldatec.Platform.Client.Common;
using Eldatec.Platform.Client.Configuration;
using Eldatec.Platform.Client.Gem;
using Eldatec.Platform.Contracts.Common;
using Eldatec.Platform.Contracts.Gem;
using Gem.Data;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;

namespace PlatformTests;

public class GemEventsTests
{
    [Fact]
    public void Queue_drops_events_beyond_capacity_and_counts_no_drops_after_completion()
    {
        // With a capacity of 2, the third event is refused and counted as dropped instead of
        // blocking.
        var queue = new GemEventsQueue(new GemEmissionSettings(QueueCapacity: 2));

        Assert.True(queue.EnqueueEvent(new Event { Token = "1" }));
        Assert.True(queue.EnqueueEvent(new Event { Token = "2" }));
        Assert.False(queue.EnqueueEvent(new Event { Token = "3" }));
        Assert.Equal(2, queue.Count);
        Assert.Equal(1, queue.DroppedCount);

        Assert.True(queue.Reader.TryRead(out var first));
        Assert.Equal("1", first.Token);
        // After Complete, enqueueing still returns false but is not counted as a drop, so
        // DroppedCount stays at 1.
        queue.Complete();
        Assert.False(queue.EnqueueEvent(new Event { Token = "4" }));
        Assert.Equal(1, queue.DroppedCount);
    }

    [Fact]
    public void Emission_settings_below_their_minimum_are_raised_to_it()
    {
        // A worker count of 0 is raised to the minimum of 1, while a capacity of 25 is kept as
        // given.
        var configuration = new ConfigurationBuilder().AddInMemoryCollection(new Dictionary<string, string?>
        {
            ["gem.emission.drainWorkerCount"] = "0",
            ["gem.emission.queueCapacity"] = "25"
        }).Build();
        var provider = new ServiceCollection().AddLogging(logging => logging.AddSimpleConsole())
            .AddSingleton<IConfiguration>(configuration).AddGemEventsBackgroundService().BuildServiceProvider();

        var settings = provider.GetRequiredService<GemEmissionSettings>();

        Assert.Equal(1, settings.DrainWorkerCount);
        Assert.Equal(25, provider.GetRequiredService<GemEventsQueue>().Capacity);
    }

    [Fact]
    public async Task Service_retries_a_failed_send_until_it_succeeds()
    {
        // Two failures followed by a success take 3 calls: the first attempt and two retries, all
        // within the limit of 3.
        var (service, gem) = await SendOneEvent(failuresBeforeSuccess: 2, maxRetryAttempts: 3);

        Assert.Equal(3, gem.Calls);
        Assert.Equal(1, service.TotalProcessed);
        Assert.Equal(0, service.TotalFailed);
    }

    [Fact]
    public async Task Service_gives_up_after_the_configured_retries()
    {
        // The client never succeeds. A limit of 2 retries means 3 calls (the first attempt and 2
        // retries), after which the event counts as failed.
        var (service, gem) = await SendOneEvent(failuresBeforeSuccess: int.MaxValue, maxRetryAttempts: 2);

        Assert.Equal(3, gem.Calls);
        Assert.Equal(0, service.TotalProcessed);
        Assert.Equal(1, service.TotalFailed);
    }

    static async Task<(GemEventBackgroundService, FakeGemClient)> SendOneEvent(int failuresBeforeSuccess, int maxRetryAttempts)
    {
        var gem = new FakeGemClient(failuresBeforeSuccess);
        var provider = new ServiceCollection().AddSingleton<IGemClient>(gem).BuildServiceProvider();
        // A 1 ms retry delay keeps the retry tests fast.
        var settings = new GemEmissionSettings(DrainWorkerCount: 1, MaxRetryAttempts: maxRetryAttempts, RetryDelayMs: 1);
        var queue = new GemEventsQueue(settings);
        var service = new GemEventBackgroundService(queue, new PlatformClient(provider), NullLogger<GemEventBackgroundService>.Instance, settings);

        await service.StartAsync(CancellationToken.None);
        queue.EnqueueEvent(new Event { Category = Event.Keyword.Category.System, Type = Event.Keyword.Type.Created });
        // Polls every 10 ms, for at most 500 rounds (about 5 seconds), until either counter moves.
        for (var i = 0; i < 500 && service.TotalProcessed + service.TotalFailed == 0; i++)
            await Task.Delay(10);
        await service.StopAsync(CancellationToken.None);
        return (service, gem);
    }

    /// <summary>
    /// Succeeds once the call count passes failuresBeforeSuccess. With 2, calls 1 and 2 fail and
    /// call 3 succeeds. The count is incremented with Interlocked because the service's drain
    /// worker makes the calls.
    /// </summary>
    sealed class FakeGemClient(int failuresBeforeSuccess) : IGemClient
    {
        public int Calls;

        public Task<Result<string>> PutAuditEventAsync(Event @event) =>
            Task.FromResult(Interlocked.Increment(ref Calls) > failuresBeforeSuccess
                ? Result<string>.AsSuccess("ok")
                : Result<string>.AsError("GEM unavailable"));

        /// <summary>
        /// The remaining members throw, so any use of them fails the test.
        /// </summary>
        public Task<Result<IEnumerable<Event>>> GetAuditEventsAsync(GetEventsRequest request) => throw new NotSupportedException();
        public Task<Result<IEnumerable<Event>>> GetAuditEventsV3Async(GetEventsRequest request) => throw new NotSupportedException();
        public Task<Result<string>> PutSubscribersAsync(PutSubscribersRequest request) => throw new NotSupportedException();
        public Task<Result<string>> PutSubscriptionsAsync(PutSubscriptionsRequest request) => throw new NotSupportedException();
    }
}
