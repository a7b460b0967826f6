/*
 * Pairs a connection string with the query text to run against it.
 */
namespace Pos.PixelPoint.Core.Models
{
    public class PixelPointDBRequest
    {
        public string ConnectionString { get; set; } = null!;
        public string Query { get; set; } = null!;
    }
}
