/*
 * One page of items with its page size and an optional continuation token, which the search
 * request bodies can send back.
 */
namespace Eldatec.Pos.Service.Client.Models
{
    public class PaginatedResult<T> where T : class
    {
        public IEnumerable<T> Items { get; set; }
        public string? ContinuationToken { get; set; }
        public int PageSize { get; set; }
    }
}
