/*
 * Adds to the menu integration an export of log file content to a blob path.
 */
using Pos.Sdk.ProxyIntegration;
using PosProxy.Config.Protos;

namespace IntegrationProxy.Core.Services
{
    public interface IProxyIntegration : IMenuProxyIntegration
    {
        Task ExportLogFileAsync(ProxyConfiguration configuration, string blobPath, string fileContent);
    }
}
