/*
 * Holds one order's detail fields exactly as text from the reply. Times, totals, counts, flags and
 * coordinates are not converted here, so the code that reads an element parses them itself.
 */
namespace Pos.VallaRen.Core.Models;

/// <summary>
/// One ORDERDETAIL element of a SingleOrderDetail or OpenOrdersList reply, field by field in the
/// order the SUS sends them.
/// </summary>
public class VallaRenOpenOrderElement
{
    /// <summary>
    /// No property has an initializer, so any field the reply omits stays null, not empty; check
    /// before parsing.
    /// </summary>
    public string TicketGUID { get; set; }
    public string SUSTicketSeq { get; set; }
    public string Instructions { get; set; }
    public string Occasion { get; set; }
    public string OrderTime { get; set; }
    public string OrderWho { get; set; }
    public string DueDate { get; set; }
    public string DueTime { get; set; }
    public string LateEarlyMins { get; set; }
    public string ChangeTime { get; set; }
    public string ChangeWho { get; set; }
    public string CancelTime { get; set; }
    public string CancelWho { get; set; }
    public string CancelType { get; set; }
    public string DispatchTime { get; set; }
    public string DispatchWho { get; set; }
    public string DriverID { get; set; }
    public string CashoutTime { get; set; }
    public string CashoutWho { get; set; }
    /// <summary>
    /// The total arrives as text, not a number, and converting it is left to the reader.
    /// </summary>
    public string GrandTotal { get; set; }
    public string CustPhone { get; set; }
    public string CustGUID { get; set; }
    public string CustName { get; set; }
    public string TableId { get; set; }
    public string NumGuests { get; set; }
    public string ServerName { get; set; }
    public string CancelAckReq { get; set; }
    public string OrderType { get; set; }
    public string PostTime { get; set; }
    public string CardPmtInfo { get; set; }
    public string KitchenStatus { get; set; }
    /// <summary>
    /// The flags are text too, with no boolean conversion done here.
    /// </summary>
    public string ExtrasFlag { get; set; }
    public string AlcoholFlag { get; set; }
    public string NewCustFlag { get; set; }
    public string DelayedPmtFlag { get; set; }
    /// <summary>
    /// Coordinates and drive data are also text and need the same null and empty checks before
    /// conversion.
    /// </summary>
    public string GeoLat { get; set; }
    public string GeoLong { get; set; }
    public string GeoUpdDate { get; set; }
    public string GeoDriveTime { get; set; }
    public string GeoDistance { get; set; }
    public string VehicleColor { get; set; }
    public string VehicleDesc { get; set; }
    public string ExtOccStatus { get; set; }
    public string CurbsideTele { get; set; }
}
