/*
 * Kinds of device reporting health; Proxy is an alias with Agent's value.
 */
namespace Eldatec.Pos.Data;

public enum HealthDeviceType
{
    UnknownType,
    Kiosk,
    Kds,
    Agent,
    Proxy = Agent
}
