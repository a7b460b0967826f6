/*
 * Wraps a single fulfillment type string for an order request.
 */
namespace Pos.NCR.InStore.Core.Models
{
    public class Fulfillment
    {
        public string Type { get; set; }
    }
}
