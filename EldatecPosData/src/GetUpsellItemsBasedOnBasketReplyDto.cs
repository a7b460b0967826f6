/*
 * Reply shapes for a basket-based suggestion list. The reply wraps items, and each item wraps its
 * options. Both collections start empty rather than null.
 */
using System.Collections.Generic;

namespace Eldatec.Pos.Data
{
    public class UpsellBasketItemDto
    {
        public string Name { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// Defaults to an empty string, while Name, Description and CategoryName stay null unless
        /// set.
        /// </summary>
        public string menuItemPosId { get; set; } = string.Empty;

        public string CategoryName { get; set; }

        public bool IsUpsell { get; set; }

        public List<UpsellBasketItemChoiceDto> ItemChoices { get; set; } = new();
    }

    public class UpsellBasketItemChoiceDto
    {
        public string Name { get; set; }

        public int Price { get; set; }

        public string modifierPosId { get; set; } = string.Empty;
        public string modifierGroupPosId { get; set; } = string.Empty;
    }

    public class GetUpsellItemsBasedOnBasketReplyDto
    {
        public List<UpsellBasketItemDto> Items { get; set; } = new();
    }
}
