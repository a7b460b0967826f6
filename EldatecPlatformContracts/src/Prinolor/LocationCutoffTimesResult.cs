/*
 * Holds a list of locations, each with a cutoff time given as local hour and minutes and as UTC
 * hour and minute.
 */
using System.Collections.Generic;

namespace Eldatec.Platform.Contracts.Prinolor
{
    public class LocationCutoffTimesResult
    {
        public List<LocationCutoffTimeItem> Items { get; set; } = new List<LocationCutoffTimeItem>();
    }

    public record LocationCutoffTimeItem
    {
        public string LocationId { get; set; } = string.Empty;

        public string LocationName { get; set; } = string.Empty;

        /// <summary>
        /// Unlike the other strings here, TimeZone has no default, so it is null until set.
        /// </summary>
        public string TimeZone { get; set; }

        public int Hour { get; set; } = 0;

        public int Minutes { get; set; } = 0;

        public int UTCHour { get; set; } = 0;

        public int UTCMinute { get; set; } = 0;
    }
}
