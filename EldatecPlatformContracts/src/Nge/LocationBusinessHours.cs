using System.Collections.Generic;

namespace Eldatec.Platform.Contracts.Nge;

/// <summary>
/// Location business hours configuration.
/// </summary>
public class LocationBusinessHoursConfiguration
{
    public List<LocationBusinessHours> BusinessHours { get; set; } = new();

    public LocationBusinessHoursMessage? Message { get; set; }

    public bool ShowMessage { get; set; }

    public bool Enabled { get; set; }

    public bool PosHoursEnabled { get; set; }
}

/// <summary>
/// Business hours for a specific day.
/// </summary>
public class LocationBusinessHours
{
    public DayOfWeekVM Day { get; set; }

    /// <summary>
    /// A list, so one day can hold several ranges or none.
    /// </summary>
    public List<HourRangeVM> Hours { get; set; } = new();
}

/// <summary>
/// A range of hours in minutes from midnight.
/// </summary>
public class HourRangeVM
{
    /// <summary>
    /// Minutes from midnight: 09:30 is 570 and 17:00 is 1020. No range check or Start &lt; End
    /// check is made here.
    /// </summary>
    public int StartMinutes { get; set; }

    public int EndMinutes { get; set; }
}

/// <summary>
/// Business hours message.
/// </summary>
public class LocationBusinessHoursMessage
{
    public string? Text { get; set; }
}
