/*
 * Splits devices into payment and POS lists, each starting as an empty list.
 */
namespace Eldatec.Pos.Data;

public record DeviceListDto
{

    public List<DeviceDto>? PaymentDevices { get; set; } = new List<DeviceDto>();
    public List<DeviceDto>? PosDevices { get; set; } = new List<DeviceDto>();
}
