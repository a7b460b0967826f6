/*
 * Stateless static helpers. They cover XML round-tripping through XmlSerializer, a numeric
 * reference derived from the clock, and UTF-8 Base64 encoding.
 */
using System;
using System.IO;
using System.Text;
using System.Xml.Serialization;

namespace Pos.PixelPoint.Core.Models
{
    public class PixelPointHelper
    {
        /// <summary>
        /// The root element must match T's XmlRoot name or its type name, or XmlSerializer throws
        /// InvalidOperationException.
        /// </summary>
        public static T DeserializeFromXmlString<T>(string xmlString)
        {
            var serializer = new XmlSerializer(typeof(T));
            using var reader = new StringReader(xmlString);
            return (T)serializer.Deserialize(reader)!;
        }


        public static string SerializeToXml<T>(T obj)
        {
            var serializer = new XmlSerializer(typeof(T));
            // StringWriter reports UTF-16, so the XML declaration written here says
            // encoding="utf-16".
            using var writer = new StringWriter();
            serializer.Serialize(writer, obj);
            return writer.ToString();
        }

        public static int GenerateRandomReferenceId()
        {
            long tick = DateTime.Now.Ticks;
            string tickPart = tick.ToString();
            // Keeps the last nine digits of the local tick count, so ticks ending 000123456 give
            // 123456. Nine digits top out at 999,999,999, below Int32.MaxValue, so the conversion
            // fits. Values repeat whenever those digits repeat.
            int reference = Convert.ToInt32(tickPart.Substring(tickPart.Length - 9));

            if (reference < 0)
            {
                reference = Math.Abs(reference);
            }

            return reference % Int32.MaxValue;
        }


        public static string EncodeToBase64(string content)
        {
            // Null, empty and whitespace-only input return an empty string; otherwise "ab" becomes
            // bytes 0x61 0x62 and then "YWI=".
            if (string.IsNullOrWhiteSpace(content))
            {
                return string.Empty;
            }

            return Convert.ToBase64String(Encoding.UTF8.GetBytes(content));
        }
    }
}
