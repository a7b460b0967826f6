/*
 * Request body carrying order, session and device identifiers as plain strings that default to
 * null.
 */
using System.ComponentModel.DataAnnotations;

namespace Eldatec.Pos.Data
{
    public class GetUpsellItemsBasedOnBasketRequestBody
    {
        public string OrderId { get; set; }
        public string SessionId { get; set; }
        public string DeviceId { get; set; }
        public string DeviceName { get; set; }
    }
}
