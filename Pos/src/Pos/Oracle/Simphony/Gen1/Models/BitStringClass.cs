/*
 * Turns a 256-character flag string into the 1-based positions of its '1' characters; null or
 * empty input leaves the list null, and any other length throws.
 */
using System;
using System.Collections.Generic;

namespace Pos.Oracle.Simphony.Gen1.Models;

public class BitStringClass
{
    public BitStringClass(string bitString)
    {
        if (string.IsNullOrEmpty(bitString))
        {
            IndexesSet = null;
            return;
        }

        IndexesSet = new List<int>();
        if (bitString.Length != 256)
        {
            throw new ArgumentException("bitString is not 256 chars");
        }

        // Any character other than '1' counts as unset; "1010…" starts the list with 1 and 3.
        for (int i = 1; i <= 256; i++)
        {
            if (bitString[i - 1].Equals('1'))
            {
                IndexesSet.Add(i);
            }
        }
    }

    public List<int> IndexesSet { get; private set; }
}
