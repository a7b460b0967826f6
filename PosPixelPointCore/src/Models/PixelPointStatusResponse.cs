/*
 * Reply shape with a <Response> root that holds ErrorNum and a Status element whose three fields
 * are read as integers.
 */
using System.Xml.Serialization;

namespace Pos.PixelPoint.Core.Models
{
    [XmlRoot(ElementName = "Response")]
    public class PixelPointStatusResponse
    {
        [XmlElement(ElementName = "ErrorNum")]
        public int ErrorNum { get; set; }

        /// <summary>
        /// Null when the reply has no Status element; any of its fields missing from the XML read
        /// as 0.
        /// </summary>
        [XmlElement(ElementName = "Status")]
        public Status Status { get; set; } = null!;
    }
    [XmlRoot(ElementName = "Status")]
    public class Status
    {
        [XmlElement(ElementName = "OkToOrder")]
        public int OkToOrder { get; set; }

        [XmlElement(ElementName = "OpenDateValid")]
        public int OpenDateValid { get; set; }

        [XmlElement(ElementName = "WebEmployeeValid")]
        public int WebEmployeeValid { get; set; }
    }
}
