/*
 * Supplies per-order metadata as strings: a ticket GUID and the order's date and time.
 */
namespace POS.VallaRen.Services
{
    public interface ISusOrderMetadataService
    {
        string CreateTicketGuid();

        string GetOrderDate();
        string GetOrderTime();
    }
}
