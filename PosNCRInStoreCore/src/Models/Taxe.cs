/*
 * Tax entry with line id, amount, description and an included flag.
 */
using Newtonsoft.Json;
using System.Text.Json.Serialization;

namespace Pos.NCR.InStore.Core.Models
{
    public class Taxe
    {
        public string lineId { get; set; }
        public double amount { get; set; }
        public string description { get; set; }
        public bool isIncluded { get; set; }
    }
}
