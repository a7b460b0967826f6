/*
 * Kinds of proxy health data; Heartbeat is an alias sharing SelfHealthReport's value.
 */
namespace Eldatec.Pos.Data;

public enum ProxyHealthDataType
{
    SelfHealthReport,
    Connectivity,
    SolicitedHealthReport,
    Heartbeat = SelfHealthReport
}
