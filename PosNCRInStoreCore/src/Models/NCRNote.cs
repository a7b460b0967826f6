/*
 * Order-line note; the mapper uses it to carry an item's special-request text.
 */
using Newtonsoft.Json;
using System.Text.Json.Serialization;

namespace Pos.NCR.InStore.Core.Models
{
    public class NCRNote
    {
        public string lineId { get; set; }
        public string typeLabel { get; set; }
        public string type { get; set; }
        public string value { get; set; }
    }

}
