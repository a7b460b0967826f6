/*
 * Shapes the reply to a basket update: order totals, line items with integer totals that start as
 * an empty list, and whether an upsell item is available.
 */
using System.Collections.Generic;

namespace Eldatec.Pos.Data
{

    public class ManageBasketProductsLineItemDto
    {
        public string Id { get; set; }
        public int Total { get; set; }
        public string CartItemId { get; set; }
    }


    public class ManageBasketProductsReplyDto
    {
        public OrderTotalValuesDto Totals { get; set; }

        public List<ManageBasketProductsLineItemDto> LineItems { get; set; } = new List<ManageBasketProductsLineItemDto>();

        public bool IsUpsellItemAvailable { get; set; }
    }
}
