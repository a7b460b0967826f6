/*
 * Year value that accepts only numbers from DateTime.MinValue.Year (1) up to the current local
 * year, with int conversions and value equality on the stored number.
 */
namespace Eldatec.Platform.Contracts.Common;

public readonly struct Year : IEquatable<Year>
{
    /// <summary>
    /// default(Year) skips the constructor and holds 0, which lies outside the checked range.
    /// </summary>
    public readonly int yearNumber;

    public Year(int yearNumber)
    {
        // The upper bound reads the clock on each construction, so next year's number throws until
        // that year begins.
        if (yearNumber < DateTime.MinValue.Year || yearNumber > DateTime.Now.Year)
        {
            throw new ArgumentOutOfRangeException($"Invalid {nameof(yearNumber)} value: {yearNumber}.");
        }

        this.yearNumber = yearNumber;
    }

    public static Year Default => new(DateTime.Now.Year);

    /// <summary>
    /// Goes through the constructor, so assigning an out-of-range int throws.
    /// </summary>
    public static implicit operator Year(int yearNumber) => new(yearNumber);

    public static explicit operator int(Year year) => year.yearNumber;

    public override string ToString() => this.yearNumber.ToString();

    public static bool operator !=(Year left, Year right) => !(left == right);

    public static bool operator ==(Year left, Year right) => left.Equals(right);

    public override int GetHashCode() => this.yearNumber.GetHashCode();

    public override bool Equals(object? obj) => obj is Year year && Equals(year);

    public bool Equals(Year other) => this.yearNumber == other.yearNumber;
}
