namespace Eldatec.Pos.Client.Events;

/// <summary>
/// Base of the notification messages the POS service sends for a connector configuration.
/// </summary>
public abstract record PosServiceEventMessage
{
    public string PosConnectorConfigurationId { get; set; }
}
