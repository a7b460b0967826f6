/*
 * Question and description text for one OptionIndex; both strings start null.
 */
namespace Pos.PixelPoint.Core.Models
{
    public class PixelPointQuestion
    {
        public int OptionIndex { get; set; }
        public string Question { get; set; } = null!;
        public string Descript { get; set; } = null!;
    }
}
