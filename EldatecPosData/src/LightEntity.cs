namespace Eldatec.Pos.Data;

/// <summary>
/// Id and name of one catalog entry; ParentId links a sub-combo to its family or a component to its combo.
/// </summary>
public class LightEntity
{
    public string Id { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
    public string? ParentId { get; set; }
}
