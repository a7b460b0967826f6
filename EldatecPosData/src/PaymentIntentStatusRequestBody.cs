using System;

namespace Eldatec.Pos.Data;

/// <summary>
/// Request for payment intent status. Identity starts as an empty object, never null.
/// </summary>
public class PaymentIntentStatusRequestBody
{
    /// <summary>
    /// Tracking parameter (Guid) initiated from the POS sent for tracking request across systems.
    /// </summary>
    public string TrackingParam { get; set; }

    /// <summary>
    /// session id for the device
    /// </summary>
    public string SessionId { get; set; }

    /// <summary>
    /// id for the device sending the request
    /// </summary>
    public string DeviceId { get; set; }

    /// <summary>
    /// Name for the device sending the request
    /// </summary>
    public string DeviceName { get; set; }

    /// <summary>
    /// The <see cref="Eldatec.Pos.Data.OrderIdentityDto"/>
    /// </summary>
    public OrderIdentityDto Identity { get; set; } = new OrderIdentityDto();
}
