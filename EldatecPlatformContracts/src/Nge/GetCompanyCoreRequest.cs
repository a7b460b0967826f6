/*
 * Holds one company identifier, serialized to JSON as companyId.
 */
using System.Text.Json.Serialization;

namespace Eldatec.Platform.Contracts.Nge;

public class GetCompanyCoreRequest
{
    /// <summary>
    /// The explicit name overrides any serializer naming policy.
    /// </summary>
    [JsonPropertyName("companyId")]
    public string companyId { get; set; }
}
