/*
 * Keeps the proxy configuration and the installation instance in memory. Each is loaded lazily
 * from its own JSON file through LocalDiskService. Write and Delete change the file first and then
 * the cached copy, so later reads match disk without reading it again.
 * TryInitializeInstallationInstance gives the installation a GUID id and persists it.
 */
using Serilog;
using IntegrationProxy.Core.Models;
using PosProxy.Config.Protos;

namespace IntegrationProxy.Core.Services;

public class ConfigurationService : IConfigurationService
{
    private ProxyConfiguration ProxyConfiguration;
    private readonly LocalDiskService localDiskService;
    private InstallationInstance InstallationInstance;

    public ConfigurationService(LocalDiskService localDiskService)
    {
        this.localDiskService = localDiskService;
    }

    public ProxyConfiguration Read()
    {
        // If the disk read returns null, the cache stays null and the next call reads the file
        // again.
        if (ProxyConfiguration == null)
        {
            ProxyConfiguration = localDiskService.ReadFromDisk<ProxyConfiguration>("proxy-config.json");
        }

        return ProxyConfiguration;
    }

    public void Write(ProxyConfiguration proxyConfiguration)
    {
        // The disk write comes first, so if it throws, the cached configuration keeps its old
        // value.
        localDiskService.WriteToDisk("proxy-config.json", proxyConfiguration);
        this.ProxyConfiguration = proxyConfiguration;
    }

    public void Delete()
    {
        localDiskService.DeleteFile("proxy-config.json");

        this.ProxyConfiguration = null;
    }

    public bool IsValidConfig()
    {
        return Read() != null;
    }

    public InstallationInstance GetInstallationInstance()
    {
        if (InstallationInstance == null)
        {
            InstallationInstance = localDiskService.ReadFromDisk<InstallationInstance>("proxy-instance.json");
        }
        return InstallationInstance;
    }

    public void TryInitializeInstallationInstance()
    {
        try
        {
            InstallationInstance = GetInstallationInstance();
            // A missing instance, a null id and a blank id all lead to a new GUID id; an existing
            // non-blank id is kept unchanged.
            if (string.IsNullOrWhiteSpace(InstallationInstance?.Id ?? ""))
            {
                var installationInstance = new InstallationInstance()
                {
                    Id = $"{Guid.NewGuid()}"
                };
                localDiskService.WriteToDisk("proxy-instance.json", installationInstance);
                InstallationInstance = installationInstance;
            }
        }
        catch (Exception ex)
        {
            // Failures are logged and captured by Sentry but not rethrown, so callers continue
            // with whatever InstallationInstance holds.
            Log.Logger.Error(ex, $"Error in {nameof(TryInitializeInstallationInstance)}");
            Sentry.SentrySdk.CaptureException(ex);
        }
    }
}
