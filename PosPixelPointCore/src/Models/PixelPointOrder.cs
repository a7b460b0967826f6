/*
 * XML shapes for order exchange. Request, Transaction, Items, Item, Payments and Payment form the
 * outbound tree; with no XmlRoot, Request serializes under a <Request> root.
 * PixelPointOrderResponse and its children read the reply. Its <Response> root holds an error
 * number, a Transaction with totals and line items, and an Exception. Null reference properties
 * are left out when serializing, and elements missing from a reply leave numbers at zero and
 * objects null.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Pos.PixelPoint.Core.Models
{
    public class Request
    {
        public int RequestType { get; set; }
        /// <summary>
        /// When null, no &lt;Transaction&gt; element is written and the request carries little
        /// beyond RequestType.
        /// </summary>
        public Transaction Transaction { get; set; } = null!;
    }
    public class Transaction
    {
        public int Status { get; set; }
        public int SaleTypeNum { get; set; }
        public string Label { get; set; } = null!;
        public int ReferenceId { get; set; }
        /// <summary>
        /// Written in XML Schema dateTime form, including the UTC offset when the value's Kind is
        /// Local.
        /// </summary>
        public DateTime TimeStart { get; set; }
        public Items Items { get; set; } = null!;
        public Payments Payments { get; set; } = null!;
        public string CustomRecHeader { get; set; } = null!;
        public string CustomRecFooter { get; set; } = null!;
    }
    public class Items
    {
        /// <summary>
        /// XmlElement makes each entry a direct &lt;Item&gt; child of &lt;Items&gt;, with no extra
        /// wrapper element around the list.
        /// </summary>
        [XmlElement("Item")]
        public List<Item> Item { get; set; } = null!;
    }
    public class Item
    {
        public int ProdNum { get; set; }
        public int CouponNum { get; set; }
        public int Quantity { get; set; }
        public int ItemId { get; set; }
        public int ParentId { get; set; }
        public int AnswerId { get; set; }
        public int AnswerPrice { get; set; }
        public int ComboItemId { get; set; }
        public double CostEach { get; set; }
    }
    public class Payments
    {
        /// <summary>
        /// Same flattening as Items: payments appear as repeated &lt;Payment&gt; children of
        /// &lt;Payments&gt;.
        /// </summary>
        [XmlElement("Payment")]
        public List<Payment> Payment { get; set; } = null!;
    }
    public class Payment
    {
        public int MethodNumber { get; set; }
        public double Tender { get; set; }
        public double Tip { get; set; }
        public int AuthType { get; set; }
        public int Status { get; set; }
    }

    //Order Response
    [XmlRoot(ElementName = "Response")]
    public class PixelPointOrderResponse
    {
        /// <summary>
        /// Read as an integer; a missing element leaves 0.
        /// </summary>
        [XmlElement(ElementName = "ErrorNum")]
        public int ErrorNum { get; set; }

        /// <summary>
        /// Null when the reply has no Transaction element, so reading totals needs a null check.
        /// </summary>
        [XmlElement(ElementName = "Transaction")]
        public OrderTransaction Transaction { get; set; } = null!;

        /// <summary>
        /// Null when absent; otherwise holds the exception's class name and message text.
        /// </summary>
        [XmlElement(ElementName = "Exception")]
        public OrderException Exception { get; set; } = null!;
    }
    /// <summary>
    /// XmlRoot on this and the following nested classes applies only when one is deserialized as
    /// the root itself. As properties, their element names come from the XmlElement attributes.
    /// </summary>
    [XmlRoot(ElementName = "Transaction")]
    public class OrderTransaction
    {
        [XmlElement(ElementName = "ReferenceId")]
        public int ReferenceId { get; set; }

        [XmlElement(ElementName = "TransNumber")]
        public int TransNumber { get; set; }

        [XmlElement(ElementName = "FinalTotal")]
        public double FinalTotal { get; set; }

        [XmlElement(ElementName = "GratuityAmount")]
        public double GratuityAmount { get; set; }

        [XmlElement(ElementName = "NetTotal")]
        public double NetTotal { get; set; }

        /// <summary>
        /// Tax1 to Tax5 come in numbered triples: an amount, a taxable amount and an integer
        /// TaxExempt value, each read from its own element.
        /// </summary>
        [XmlElement(ElementName = "Tax1")]
        public double Tax1 { get; set; }

        [XmlElement(ElementName = "Taxable1")]
        public double Taxable1 { get; set; }

        [XmlElement(ElementName = "TaxExempt1")]
        public int TaxExempt1 { get; set; }

        [XmlElement(ElementName = "Tax2")]
        public double Tax2 { get; set; }

        [XmlElement(ElementName = "Taxable2")]
        public double Taxable2 { get; set; }

        [XmlElement(ElementName = "TaxExempt2")]
        public int TaxExempt2 { get; set; }

        [XmlElement(ElementName = "Tax3")]
        public double Tax3 { get; set; }

        [XmlElement(ElementName = "Taxable3")]
        public double Taxable3 { get; set; }

        [XmlElement(ElementName = "TaxExempt3")]
        public int TaxExempt3 { get; set; }

        [XmlElement(ElementName = "Tax4")]
        public double Tax4 { get; set; }

        [XmlElement(ElementName = "Taxable4")]
        public double Taxable4 { get; set; }

        [XmlElement(ElementName = "TaxExempt4")]
        public int TaxExempt4 { get; set; }

        [XmlElement(ElementName = "Tax5")]
        public double Tax5 { get; set; }

        [XmlElement(ElementName = "Taxable5")]
        public double Taxable5 { get; set; }

        [XmlElement(ElementName = "TaxExempt5")]
        public int TaxExempt5 { get; set; }

        [XmlElement(ElementName = "TotalPaid")]
        public double TotalPaid { get; set; }

        [XmlElement(ElementName = "TotalTip")]
        public double TotalTip { get; set; }

        [XmlElement(ElementName = "AmountDue")]
        public double AmountDue { get; set; }

        /// <summary>
        /// Null if the reply has no Items element; otherwise its list holds one OrderItem per
        /// repeated &lt;Item&gt;.
        /// </summary>
        [XmlElement(ElementName = "Items")]
        public OrderItems Items { get; set; } = null!;
    }
    [XmlRoot(ElementName = "Items")]
    public class OrderItems
    {
        /// <summary>
        /// Flattened like the outbound list: every &lt;Item&gt; directly under &lt;Items&gt;
        /// becomes one entry.
        /// </summary>
        [XmlElement(ElementName = "Item")]
        public List<OrderItem> Item { get; set; } = null!;
    }
    [XmlRoot(ElementName = "Item")]
    public class OrderItem
    {
        [XmlElement(ElementName = "CostEach")]
        public double CostEach { get; set; }

        [XmlElement(ElementName = "Descript")]
        public string Descript { get; set; } = null!;

        [XmlElement(ElementName = "ProdCode")]
        public int ProdCode { get; set; }

        [XmlElement(ElementName = "Quantity")]
        public int Quantity { get; set; }

        [XmlElement(ElementName = "StationNumber")]
        public int StationNumber { get; set; }

        [XmlElement(ElementName = "Status")]
        public int Status { get; set; }

        [XmlElement(ElementName = "VatCostEach")]
        public double VatCostEach { get; set; }

        /// <summary>
        /// ApplyTax1 to ApplyTax5 are read as integers and match by number the Tax1 to Tax5 totals
        /// on OrderTransaction.
        /// </summary>
        [XmlElement(ElementName = "ApplyTax1")]
        public int ApplyTax1 { get; set; }

        [XmlElement(ElementName = "ApplyTax2")]
        public int ApplyTax2 { get; set; }

        [XmlElement(ElementName = "ApplyTax3")]
        public int ApplyTax3 { get; set; }

        [XmlElement(ElementName = "ApplyTax4")]
        public int ApplyTax4 { get; set; }

        [XmlElement(ElementName = "ApplyTax5")]
        public int ApplyTax5 { get; set; }
    }
    [XmlRoot(ElementName = "Exception")]
    public class OrderException
    {
        /// <summary>
        /// Read as plain text from the &lt;Class&gt; element.
        /// </summary>
        [XmlElement(ElementName = "Class")]
        public string Class { get; set; } = null!;

        [XmlElement(ElementName = "Message")]
        public string Message { get; set; } = null!;
    }
}
