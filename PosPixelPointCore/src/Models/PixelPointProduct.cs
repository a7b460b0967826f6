/*
 * Product number with three description strings, each defaulting to empty rather than null.
 */
namespace Pos.PixelPoint.Core.Models
{
    public class PixelPointProduct
    {
        public int ProdNum { get; set; }

        public string Descript { get; set; } = string.Empty;
        public string PrintDes { get; set; } = string.Empty;
        public string PrintDes2 { get; set; } = string.Empty;

    }
}
