/*
 * Product count reply: a <Response> root with ErrorNum and a Products element whose repeated
 * <Product> children each carry an Id and a CountDown.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Pos.PixelPoint.Core.Models
{
    [XmlRoot(ElementName = "Response")]
    public class ProdCountResponse
    {
        [XmlElement(ElementName = "ErrorNum")]
        public int ErrorNum { get; set; }

        [XmlElement(ElementName = "Products")]
        public ProdCountItems Products { get; set; } = null!;
    }
    [XmlRoot(ElementName = "Products")]
    public class ProdCountItems
    {
        /// <summary>
        /// XmlElement flattens the list, so each &lt;Product&gt; sits directly under
        /// &lt;Products&gt;. Products itself is null when the reply has no such element.
        /// </summary>
        [XmlElement(ElementName = "Product")]
        public List<ProdCountItem> Product { get; set; } = null!;
    }

    [XmlRoot(ElementName = "Product")]
    public class ProdCountItem
    {
        [XmlElement(ElementName = "CountDown")]
        public int CountDown { get; set; }

        [XmlElement(ElementName = "Id")]
        public int Id { get; set; }
    }
}
