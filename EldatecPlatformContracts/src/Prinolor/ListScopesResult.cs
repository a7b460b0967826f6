/*
 * Holds one page of scope id and name pairs, plus the page size and total count.
 */
using System.Collections.Generic;

namespace Eldatec.Platform.Contracts.Prinolor
{
    public record ListScopesResult
    {
        public List<ListScopeItem> Items { get; init; } = new List<ListScopeItem>();

        public int PageSize { get; init; } = 0;

        /// <summary>
        /// Like PageSize, this stays zero until an initializer sets it.
        /// </summary>
        public int Total { get; init; } = 0;
    }

    public record ListScopeItem
    {
        public string Id { get; init; } = string.Empty;

        public string Name { get; init; } = string.Empty;
    }
}
