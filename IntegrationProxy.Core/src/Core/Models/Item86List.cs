/*
 * Wraps a set of item ids. The sequence constructor drops duplicates, and a null sequence throws
 * from ToHashSet rather than producing an empty set.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Serialization;

namespace IntegrationProxy.Core.Models
{
    public class Item86List
    {
        public HashSet<string> Items;

        public Item86List()
        {
            this.Items = new HashSet<string>();
        }

        public Item86List(IEnumerable<string> item86Ids)
        {
            this.Items = item86Ids.ToHashSet();
        }
    }
}
