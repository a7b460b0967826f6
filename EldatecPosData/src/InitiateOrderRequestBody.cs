/*
 * Request body carrying session and device identifiers but no order id.
 */
using System.ComponentModel.DataAnnotations;

namespace Eldatec.Pos.Data
{
    public class InitiateOrderRequestBody
    {
        public string SessionId { get; set; }
        public string DeviceId { get; set; }
        public string DeviceName { get; set; }
    }
}
