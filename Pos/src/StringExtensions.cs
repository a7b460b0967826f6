/*
 * Converts decimal strings to integer hundredths, and text that does not parse becomes 0.
 */
using System;

public static class StringExtensions
{
    public static decimal ToDecimal(this string str)
    {
        if (!decimal.TryParse(str, out decimal number))
        {
            return 0;
        }

        return number;
    }

    public static int ToInteger(this decimal value)
    {
        // Convert.ToInt32 rounds half to even, so 12.345 becomes 1234.5 and then 1234.
        return Convert.ToInt32(value * 100);
    }

    public static int ToInt(this string value)
    {
        return value.ToDecimal().ToInteger();
    }
}
