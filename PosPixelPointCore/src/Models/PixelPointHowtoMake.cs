/*
 * Product text fields; all three strings default to empty, so they are not null unless set to
 * null.
 */
namespace Pos.PixelPoint.Core.Models
{
    public class PixelPointHowtoMake
    {
        public int ProdNum { get; set; }
        public string Weblong { get; set; } = string.Empty;
        public string MenuBoardDes { get; set; } = string.Empty;
        public string MenuBoardLongDes { get; set; } = string.Empty;
    }
}
