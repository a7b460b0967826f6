/*
 * Builds outgoing SUS text messages. Each ISusMessage class holds element objects, and GetMessage
 * puts their Format output after an MSGTYPE tag, joins the parts with pipes and ends with "|!", a
 * newline, END and a newline. Header.Format() is appended right after the tag with no separator
 * added here. Every element property must be set before GetMessage is called, because a null one
 * throws NullReferenceException.
 */
namespace POS.VallaRen.Models;

public class VallaRenGetStatusMessage : ISusMessage
{
    public VallaRenHeaderElement Header { get; set; } = null!;

    public string GetMessage()
    {
        var header = Header.Format();

        return "MSGTYPE|GetStatus" + header + "|!\nEND\n";
    }
}

public class VallaRenPriceOrder : ISusMessage
{
    public VallaRenHeaderElement Header { get; set; } = null!;
    public VallaRenOrderElement Order { get; set; } = null!;
    public List<VallaRenOrderItemElement> Items { get; set; } = null!;

    public string GetMessage()
    {
        var header = Header.Format();
        var order = Order.Format();
        // Items are joined by pipes; an empty list gives an empty string, which leaves two
        // adjacent pipes before the terminator.
        var items = String.Join("|", Items.Select(x => x.Format()));

        return $"MSGTYPE|PriceOrder{header}|{order}|{items}|!\nEND\n";
    }
}

public class VallaRenDigitalSignature
{
    public string? Checksum { get; set; }
    public string? Time { get; set; }
    public string? Date { get; set; }
}

public class VallaRenAddOrder : ISusMessage
{
    public VallaRenHeaderElement Header { get; set; } = null!;
    public VallaRenOrderElement Order { get; set; } = null!;
    public VallaRenOrderDigSignatureElement DigSignature { get; set; } = null!;
    public List<VallaRenOrderItemElement> Items { get; set; } = null!;
    public List<VallaRenOrderPaymentElement> Payment { get; set; } = null!;
    public VallaRenOrderCustomerElement Customer { get; set; } = null!;

    public string GetMessage()
    {
        var header = Header.Format();
        var order = Order.Format();
        var digSignature = DigSignature.Format();
        var items = String.Join("|", Items.Select(x => x.Format()));
        var customer = Customer.Format();
        // An empty payment list becomes null, so OfType drops it and no empty field or extra pipe
        // is added.
        var payment = Payment.Count == 0 ? null : String.Join("|", Payment.Select(x => x.Format()));
        var parts = new List<string?>() { header, order, digSignature, items, customer, payment }.OfType<string>();
        var message = String.Join("|", parts);
        
        return "MSGTYPE|AddOrder" + message + "|!\nEND\n";
    }
}
