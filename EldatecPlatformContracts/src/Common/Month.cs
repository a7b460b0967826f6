/*
 * A value type for a month number that is checked to be 1 to 12 when built. Because ints convert
 * implicitly, an out-of-range int throws at conversion, for example when 13 is assigned.
 */
namespace Eldatec.Platform.Contracts.Common;

public readonly record struct Month
{
    private readonly int monthNumber;

    public Month(int monthNumber)
    {
        if (monthNumber < 1 || monthNumber > 12)
        {
            throw new ArgumentOutOfRangeException($"Invalid {nameof(monthNumber)} value: {monthNumber}.");
        }

        this.monthNumber = monthNumber;
    }

    /// <summary>
    /// Reads the local clock, so the result depends on the machine's time zone.
    /// </summary>
    public static Month Default => new Month(DateTime.Now.Month);
    
    public static implicit operator Month(int monthNumber) => new Month(monthNumber);

    public static explicit operator int(Month month) => month.monthNumber;
    
    public override string ToString() => monthNumber.ToString();
}
