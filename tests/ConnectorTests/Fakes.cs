using Pos.Interface.GEM;

namespace ConnectorTests;

/// <summary>Keeps every event the connector sends.</summary>
public class RecordingEventWorker : IPosEventWorker
{
    public List<PosEvents> Events { get; } = new();

    /// <summary>
    /// Never fails, and events are kept in the order sent.
    /// </summary>
    public Task Send(string posCompanyID, string posConfigID, PosEvents eventData)
    {
        Events.Add(eventData);
        return Task.CompletedTask;
    }
}
