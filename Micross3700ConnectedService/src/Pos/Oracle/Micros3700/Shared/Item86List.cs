/*
 * Wraps a set of item strings; duplicate adds are ignored and matching is case-sensitive.
 */
using System.Collections.Generic;

namespace Pos.Oracle.Micros3700.Shared
{
    public class Item86List
    {
        public HashSet<string> Items = new HashSet<string>();
    }
}
