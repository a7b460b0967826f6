/*
 * Declares proxy-side exports that take a configuration and proxy identity: a menu export, and an
 * 86-list export that returns a sequence of strings.
 */
using PosProxy.Config.Protos;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Pos.Sdk.ProxyIntegration;

public interface IMenuProxyIntegration
{
    Task ExportMenu(ProxyConfiguration configuration, ProxyIdentity proxyIdentity);

    Task<IEnumerable<string>> ExportItem86List(ProxyConfiguration configuration, ProxyIdentity proxyIdentity);
}
