/*
 * Station row: number, description and an integer ForcePrice value.
 */
namespace Pos.PixelPoint.Core.Models
{
    public class PixelPointStationInfo
    {
        public int StatNum { get; set; }
        public string Descript { get; set; } = null!;
        public int ForcePrice { get; set; }
    }
}
