namespace Eldatec.Pos.Data;

/// <summary>
/// One choice of a select form field.
/// </summary>
public record FormSelectFieldOptionDto
{
    public string Label { get; set; }
    public string Value { get; set; }
}
