using System;

namespace Pos.Oracle.Simphony.Gen1.Core.Extensions;

internal static class DateTimeExtensions
{
  /// <summary>
  ///   Accepts date-time and returns Date in UTC
  /// </summary>
  public static DateTime AsUtc(this DateTime utcDate) =>
    DateTime.SpecifyKind(utcDate, DateTimeKind.Utc);

  /// <summary>
  ///   Truncates milliseconds from a DateTime.
  /// </summary>
  public static DateTime TruncateMilliseconds(this DateTime dt) =>
    new(dt.Year, dt.Month, dt.Day, dt.Hour, dt.Minute, dt.Second, DateTimeKind.Utc);

  /// <summary>
  /// -To extracts hours and minutes from a time string of the format "HH:mm" or "hh:mm tt".
  /// -If date time conversion fails 0 will be returned. 
  /// </summary>
  /// <param name="dateTimeString">'dateTimeString' of type TimeSpan</param>
  /// <param name="IsHM">'IsHM' of type integer , 1 for Hour and any other value for mins</param>
  /// <returns>Integer</returns>
  public static int ExtractHoursAndMinutes(TimeSpan? dateTimeString, int IsHM)
  {
    // The TimeSpan round-trips through text, e.g. 13:45:00 is parsed as today at 13:45. Null gives
    // an empty string and so 0. A span of a day or more, like 1.02:00:00, fails to parse and also
    // gives 0.
    if (DateTime.TryParse(Convert.ToString(dateTimeString), out var dateTime))
    {
      var hours = dateTime.Hour;
      var minutes = dateTime.Minute;
      // Only exactly 1 selects hours; every other value returns minutes.
      if (IsHM == 1)
      {
        return hours;
      }
      return minutes;
    }
    return 0;
  }

  /// <summary>
  /// Converts an integer (minutes from midnight) into a TimeSpan.
  /// </summary>
  /// <param name="minutesFromMidnight">The minutes from midnight (0-1439).</param>
  /// <returns>A TimeSpan representing the time.</returns>
  /// <exception cref="ArgumentOutOfRangeException">Thrown when the input is out of range.</exception>
  public static TimeSpan ConvertMinutesToTimeSpan(this int minutesFromMidnight)
  {
    // 1440 is rejected so the result always stays within one day.
    if (minutesFromMidnight < 0 || minutesFromMidnight >= 1440)
    {
      throw new ArgumentOutOfRangeException(nameof(minutesFromMidnight), "Minutes must be between 0 and 1439");
    }

    // Example: 605 gives 10 hours and 5 minutes.
    var hours = minutesFromMidnight / 60;
    var minutes = minutesFromMidnight % 60;

    return new TimeSpan(hours, minutes, 0);
  }
}
