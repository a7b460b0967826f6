/*
 * Row linking a promotion to a report number or a product; either link may be null.
 */
using System;

namespace Pos.PixelPoint.Core.Models
{
    public class PixelPointPromoCat
    {
        public int PromoNum { get; set; } //The promotion number
        public Nullable<int> ReportNo { get; set; }
        public Nullable<int> ProdNum { get; set; }
    }
}
