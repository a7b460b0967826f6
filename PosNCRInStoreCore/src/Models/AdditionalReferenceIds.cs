using Newtonsoft.Json;
using System.Text.Json.Serialization;

namespace Pos.NCR.InStore.Core.Models
{
    public class AdditionalReferenceIds
    {
       /// <summary>
       /// Only member here with an explicit System.Text.Json wire name.
       /// </summary>
       [JsonPropertyName("alohaCheckId")]
        public string AlohaCheckId { get; set; }
    }
}
