using System;
using System.Net.Http;
using System.Threading.Tasks;
using PosProxy.Config.Protos;
using Pos.Sdk;
using Pos.Sdk.ProxyIntegration;
using Pos.Oracle.Simphony.Gen1.ProxyIntegrations;

namespace Pos.Oracle.Simphony.Gen1.Core.ProxyIntegrations.Health;

/// <summary>
/// Oracle Simphony (Gen1) Connection Health Proxy Integration.
/// </summary>
public class SimphonyConnectionHealth : IHealthProxyIntegration
{
  /// <summary>
  /// Checks the health of the POS connection.
  /// </summary>
  /// <param name="configuration">The connection details of the POS</param>
  public async Task<ConnectionHealthResult> IsPosConnectionHealthy(ProxyConfiguration configuration)
  {
    // Config parsing and URL building sit outside the try, so their exceptions reach the caller.
    var posConfigurationToConnect = configuration.PosConfig.ToObject<SimphonyIntegrationConfiguration>();

    var gatewayUri = SimphonyConnection.BuildUrl(posConfigurationToConnect);

    try
    {  
      using var httpClient = new HttpClient();
      // Any success status counts as healthy, and the response body is never read.
      var response = await httpClient.GetAsync(gatewayUri.Uri);

      if (response.IsSuccessStatusCode)
      {
        return ConnectionHealthResult.HealthyResult();
      }
      else
      {
        return ConnectionHealthResult.UnHealthyResult("Failed to Connect to Simphony POS.");
      }   
    }
    catch (Exception ex)
    {
      // Timeouts, DNS and connection errors become an unhealthy result with their message instead
      // of reaching the caller.
      return ConnectionHealthResult.UnHealthyResult(ex.Message);
    }
  }
}
