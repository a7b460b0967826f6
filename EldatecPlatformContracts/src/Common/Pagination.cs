/*
 * Paging settings serialized under camelCase JSON names. Only the page size is required, and the
 * token, count and page stay null when absent.
 */
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace Eldatec.Platform.Contracts.Common;


public record Pagination
{    
    [JsonPropertyName("pageSize")]
    [Required, Range(1,100)]
    public int PageSize { get; init; }

    [JsonPropertyName("continuationToken")]
    public string? ContinuationToken { get; init; }

    [JsonPropertyName("totalCount")]
    public int? TotalCount { get; init; }

    [JsonPropertyName("page")]
    public int? Page { get; init; }
}
