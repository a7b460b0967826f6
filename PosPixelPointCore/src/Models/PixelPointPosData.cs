/*
 * Links an Id to its combo item IDs; ComboItemIds starts null and IsFixedPriceCombo defaults to
 * false.
 */
using System.Collections.Generic;

namespace Pos.PixelPoint.Core.Models
{
    public class PixelPointPosData
    {
        public string Id { get; set; } = null!;
        public List<string> ComboItemIds { get; set; } = null!;
        public bool IsFixedPriceCombo { get; set; } = false;
    }
}
