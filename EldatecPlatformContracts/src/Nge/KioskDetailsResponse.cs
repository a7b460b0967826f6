namespace Eldatec.Platform.Contracts.Nge;

/// <summary>
/// Details of one kiosk: the kiosk, its location, its recent orders and its hardware configuration.
/// </summary>
public class KioskDetailsResponse
{
    public KioskDetailsKiosk Kiosk { get; set; } = new();

    public KioskDetailsLocation Location { get; set; } = new();

    public KioskDetailsOrderMetrics? Orders { get; set; }

    public KioskDetailsConfiguration? Configuration { get; set; }
}
