/*
 * Declares reading, writing, validating and deleting the stored proxy configuration, and getting
 * or trying to initialize the installation instance.
 */
using IntegrationProxy.Core.Models;
using PosProxy.Config.Protos;

namespace IntegrationProxy.Core.Services
{
    public interface IConfigurationService
    {
        void Delete();

        bool IsValidConfig();

        ProxyConfiguration Read();

        void Write(ProxyConfiguration proxyConfiguration);

        InstallationInstance GetInstallationInstance();

        void TryInitializeInstallationInstance();
    }
}
