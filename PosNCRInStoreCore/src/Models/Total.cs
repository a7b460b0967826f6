/*
 * Total value with a line id; Type defaults to "Net" unless the caller sets another.
 */
using System;
using Newtonsoft.Json;
using System.Text.Json.Serialization;

namespace Pos.NCR.InStore.Core.Models
{
    public class Total
    {
        public double Value { get; set; }
        public object LineId { get; set; }
        public string Type { get; set; } = "Net";
    }
}
