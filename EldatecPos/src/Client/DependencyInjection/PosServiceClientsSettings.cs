/*
 * Holds the three service URLs and the shared key; Resilience gets a fresh default instance unless
 * set.
 */
using System;

namespace Eldatec.Pos.Client.DependencyInjection;

public record PosServiceClientsSettings(
    Uri PosServiceConfigClientUrl,
    Uri PosServiceOrdersClientUrl,
    Uri PosServiceSnapshotsClientUrl,
    string FunctionKey)
{
    public PosServiceResilienceSettings Resilience { get; init; } = new();
}
