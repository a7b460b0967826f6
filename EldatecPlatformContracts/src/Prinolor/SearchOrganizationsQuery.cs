/*
 * Carries organization search criteria: free text, type filter, parent, user, page size and sort
 * field with direction.
 */
namespace Eldatec.Platform.Contracts.Prinolor;

public class SearchOrganizationsQuery
{
    public string? SearchText { get; set; }
    public List<OrganizationType> OrganizationTypes { get; set; } = [];
    public string? ParentOrganizationId { get; set; }
    public string? UserId { get; set; }
    public int PageSize { get; set; }
    public string? SortedBy { get; set; }
    public bool SortedByAsc { get; set; }
}
