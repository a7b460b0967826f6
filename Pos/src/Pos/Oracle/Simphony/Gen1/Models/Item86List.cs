/*
 * Holds a set of item strings; adding the same string twice keeps one entry.
 */
using System.Collections.Generic;

namespace Pos.Oracle.Simphony.Gen1.Models;

public class Item86List
{
    public HashSet<string> Items = new();
}
