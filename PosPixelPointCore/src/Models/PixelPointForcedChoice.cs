/*
 * Same shape as PixelPointCombo but keyed by UniqueId and Choice; FixedPrice is null when absent,
 * not zero.
 */
using System;

namespace Pos.PixelPoint.Core.Models
{
    public class PixelPointForcedChoice
    {
        public int UniqueId { get; set; }
        public int OptionIndex { get; set; }
        public int Choice { get; set; }
        public int PriceMode { get; set; }
        public Nullable<decimal> FixedPrice { get; set; }
    }
}
