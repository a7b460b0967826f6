/*
 * Describes a device by id, name, serial number and type; each nullable string defaults to empty.
 */
namespace Eldatec.Pos.Data;

public record DeviceDto
{
    public string? Id { get; set; } = string.Empty;

    public string? Name { get; set; } = string.Empty;

    public string? SerialNo { get; set; } = string.Empty;

    public string? DeviceType { get; set; } = string.Empty;
}
