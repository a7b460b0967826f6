using Newtonsoft.Json;
using System.Text.Json.Serialization;

namespace Pos.NCR.InStore.Core.Models
{
    /// <summary>
    /// Payload shape for business details; both members are untyped objects.
    /// </summary>
    public class Businessinfo
    {
        public object Name { get; set; }
        public object Department { get; set; }
    }
}
