/*
 * Health statuses a proxy device can report, with Other as 0; Good is an alias that shares Ok's
 * value.
 */
namespace Eldatec.Pos.Data;

public enum ProxyHealthStatusType
{
    Other,
    Ok,
    DeviceConnected,
    DeviceDisconnected,
    DeviceCreated,
    DeviceDeleted,
    PeripheralDisconnected,
    Offline,
    InsufficientPaper,
    OutOfPaper,
    Dormant,
    Rebooted,
    LowOnCards,
    OutOfCards,
    Disabled,
    IPL,
    Good = Ok
}
