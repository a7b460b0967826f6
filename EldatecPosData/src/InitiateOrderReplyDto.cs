/*
 * Reply carrying a single order id string, null unless set.
 */
using System.ComponentModel.DataAnnotations;

namespace Eldatec.Pos.Data
{
    public class InitiateOrderReplyDto
    {
        public string OrderId { get; set; }
    }
}
