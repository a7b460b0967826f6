/*
 * Store-level settings: company name, store number and five numbered tax slots, each with a
 * description, a rate and a data value. Rates and data are nullable doubles, so an unset slot
 * reads as null rather than zero, and the strings start null. The slot numbers follow the same
 * Tax1 to Tax5 numbering used in order replies.
 */
using System;

namespace Pos.PixelPoint.Core.Models
{
    public class PixelPointSystemInfo
    {
        public string Company { get; set; } = null!;
        public string StoreNum { get; set; } = null!;
        public string TaxDes1 { get; set; } = null!;
        public string TaxDes2 { get; set; } = null!;
        public string TaxDes3 { get; set; } = null!;
        public string TaxDes4 { get; set; } = null!;
        public string TaxDes5 { get; set; } = null!;
        public Nullable<double> TaxRate1 { get; set; }
        public Nullable<double> TaxRate2 { get; set; }
        public Nullable<double> TaxRate3 { get; set; }
        public Nullable<double> TaxRate4 { get; set; }
        public Nullable<double> TaxRate5 { get; set; }
        public Nullable<double> TaxData1 { get; set; }
        public Nullable<double> TaxData2 { get; set; }
        public Nullable<double> TaxData3 { get; set; }
        public Nullable<double> TaxData4 { get; set; }
        public Nullable<double> TaxData5 { get; set; }
    }
}
