/*
 * Fee entry with its own line id, a type label and an amount as a double.
 */
using Newtonsoft.Json;
using System.Text.Json.Serialization;

namespace Pos.NCR.InStore.Core.Models
{
    public class NCRFee
    {
        public string lineId { get; set; }
        public string type { get; set; }
        public double amount { get; set; }
    }
}
