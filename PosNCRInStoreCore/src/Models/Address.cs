/*
 * Holds an address as loosely typed values: every field except BusinessInfo is an object, so each
 * field takes whatever value is assigned.
 */
namespace Pos.NCR.InStore.Core.Models
{
    public class Address
    {
        public Businessinfo BusinessInfo { get; set; }
        public object City { get; set; }
        public object Line1 { get; set; }
        public object Line2 { get; set; }
        public object Notes { get; set; }
        public object PostalCode { get; set; }
        public object State { get; set; }
        public object Type { get; set; }
        public object TypeLabel { get; set; }
    }
}
