/*
 * A menu category as a mutable DTO. Its lists start empty rather than null. It holds both plain
 * item ids and item entries, plus SubCategoryIds that point to other categories by id.
 */
namespace Eldatec.Pos.Data;

/// <summary>
/// DTO mirror of the menu proto's MenuCategory.
/// </summary>
public class MenuCategoryDto
{
    public string Id { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
    public string? DisplayName { get; set; }
    public string? Description { get; set; }
    public string? ImagePath { get; set; }
    public string? MenuId { get; set; }
    public string? PosData { get; set; }
    public List<string> MenuItemIds { get; set; } = new();
    public List<MenuCategoryItemDto> Items { get; set; } = new();
    public List<string> SubCategoryIds { get; set; } = new();
    public AvailableTimesDto? Availability { get; set; }
    public List<string> OrderTypeAvailability { get; set; } = new();
}
