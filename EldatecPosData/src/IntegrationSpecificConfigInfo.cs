/*
 * Pairs a connector URL with integration-specific configuration kept as raw JSON.
 */
using System.Text.Json;

namespace Eldatec.Pos.Data;

public class IntegrationSpecificConfigInfo
{
    public JsonElement IntegrationSpecificConfig { get; set; }
    public string ConnectorUrl { get; set; }
}
