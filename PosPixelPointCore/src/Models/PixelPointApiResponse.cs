/*
 * Generic reply wrapper: a status code, a message and an untyped Data payload that callers must
 * cast or convert.
 */
namespace Pos.PixelPoint.Core.Models
{
    public class PixelPointApiResponse
    {
        public int StatusCode { get; set; }
        public string Message { get; set; } = null!;
        public object Data { get; set; } = null!;
    }
}
