/*
 * Promotion row; Percent, Amount, ProdNum and FixedPrice are nullable, so an absent value stays
 * null rather than zero.
 */
using System;

namespace Pos.PixelPoint.Core.Models
{
    public class PixelPointPromo
    {
        public int PromoNum { get; set; }
        public Nullable<double> Percent { get; set; }
        public int UseAllCats { get; set; }
        public Nullable<double> Amount { get; set; }
        public Nullable<int> ProdNum { get; set; }
        public Nullable<double> FixedPrice { get; set; }
    }
}
