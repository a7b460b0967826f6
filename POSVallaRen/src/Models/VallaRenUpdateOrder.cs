/*
 * Assembles the UpdateOrder message from six parts joined by pipes in this order: header, order,
 * digital signature, all items, customer, and all payments. Every part must be set before
 * GetMessage, since each one is used directly.
 */
using POS.VallaRen.Services;

namespace POS.VallaRen.Models;

public class VallaRenUpdateOrder : ISusMessage
{
    public VallaRenHeaderElement Header { get; set; }
    public VallaRenOrderElement Order { get; set; }
    public VallaRenOrderDigSignatureElement DigSignature { get; set; }
    public List<VallaRenOrderItemElement> Items { get; set; }
    public List<VallaRenOrderPaymentElement> Payment { get; set; }
    public VallaRenOrderCustomerElement Customer { get; set; }

    public string GetMessage()
    {
        var headerStr = Header.Format();
        var orderStr = Order.Format();
        var digSignStr = DigSignature.Format();
        // An empty Items or Payment list gives an empty string that still takes its slot, leaving
        // two pipes in a row.
        var itemsStr = string.Join("|", Items.Select(x => x.Format()));
        var customerStr = Customer.Format();
        var paymentStr = string.Join("|", Payment.Select(x => x.Format()));
        List<string> messageElements =
        [
            headerStr,
            orderStr,
            digSignStr,
            itemsStr,
            customerStr,
            paymentStr
        ];

        var finalString = string.Join("|", messageElements.OfType<string>());


        return $"MSGTYPE|UpdateOrder{finalString}|!\nEND\n";
    }
}   
