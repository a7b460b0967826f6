/*
 * Query for location statuses within one organization, with optional paging, search text and
 * ordering.
 */
using Eldatec.Platform.Contracts.Common;

namespace Eldatec.Platform.Contracts.Ecm;

public record LocationStatusRequest
{
    public string OrganizationId { get; init; } = string.Empty;
    public Pagination? Pagination { get; init; }
    public string? SearchText { get; set; }
    public OrderBy? OrderBy { get; init; }
}
