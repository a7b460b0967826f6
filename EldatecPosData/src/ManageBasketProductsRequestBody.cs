/*
 * Carries a basket request: the order, a separate order id string that starts null, and the
 * session and device that sent it.
 */
namespace Eldatec.Pos.Data
{
    public class ManageBasketProductsRequestBody
    {
        public PosOrderDto Order { get; set; }

        /// <summary>
        /// For Legacy POS Endpoints
        /// </summary>
        public string OrderId { get; set; } = null!;

        public string SessionId { get; set; }
        public string DeviceId { get; set; }
        public string DeviceName { get; set; }
    }
}
