/*
 * Combines all service contracts into one client and adds a name lookup across cache collections.
 */
using Eldatec.Platform.Client.Ecm;
using Eldatec.Platform.Client.Gas;
using Eldatec.Platform.Client.Gcs;
using Eldatec.Platform.Client.Gem;
using Eldatec.Platform.Client.Prinolor;
using Eldatec.Platform.Client.Gsh;
using Eldatec.Platform.Client.Nge;
using Eldatec.Platform.Client.Gms;
using Eldatec.Platform.Contracts.Common;

namespace Eldatec.Platform.Client;

/// <summary>
/// Flag values are powers of two so they combine with bitwise OR; All is 7, the three combined.
/// </summary>
[Flags]
public enum CacheCollection
{
    Prinolor = 1 << 0,
    Gms = 1 << 1,
    Nge = 1 << 2,
    All = Prinolor | Gms | Nge
}

public interface IPlatformClient : IEcmClient, IGcsClient, IGemClient, IPrinolorClient, IGshClient,
    INgeClient, IGmsClient, IGasClient
{
    Task<Result<GetNamesResult>> GetNamesAsync(GetNamesRequest query, CacheCollection collection = CacheCollection.All);
}
