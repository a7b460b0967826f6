/*
 * Works out when the next menu sync should run from the configured weekly times, using the
 * injected clock as "now". With no sync times configured it falls back to tomorrow at 05:00.
 * Otherwise each sync time's weekdays are expanded into their next occurrences, and the earliest
 * of all of them wins. If every entry has an empty day list, it returns tomorrow at 00:01.
 */
using IntegrationProxy.Core.Core;
using PosProxy.Config.Protos;

namespace IntegrationProxy.Core.Services;

public class MenuSyncScheduler : IMenuSyncScheduler
{
    private readonly IClock clock;

    public MenuSyncScheduler(IClock clock)
    {
        this.clock = clock;
    }

    public DateTime NextMenuSync(MenuSyncConfig config)
    {
        var syncTimesFound = config?.SyncTimes?.Any() ?? false;
        if (!syncTimesFound)
        {
            return this.clock.Today
                .AddDays(1)
                .AddHours(5);
        }

        return this.GetNextRunTime(config.SyncTimes.ToList(), this.clock.Now);
    }

    private DateTime GetNextRunTime(List<MenuSyncTime> syncTimes, DateTime now)
    {
        var nextRunAtTimes = new List<DateTime>();

        foreach (var menuSyncTime in syncTimes)
        {
            if (!menuSyncTime.DaysOfWeek.Any())
            {
                continue;
            }

            // GetSyncNextRunTime calls Min on its list, and that list is non-empty here because
            // entries without days were skipped above.
            var nextRunTime = this.GetSyncNextRunTime(menuSyncTime, now);
            nextRunAtTimes.Add(nextRunTime);
        }

        return nextRunAtTimes.Any() ? nextRunAtTimes.Min() : this.clock.Today
            .AddDays(1)
            .AddHours(0)
            .AddMinutes(1);
    }

    private DateTime GetSyncNextRunTime(MenuSyncTime syncTime, DateTime now)
    {
        var nextRunAtTimes = new List<DateTime>();

        foreach (var day in syncTime.DaysOfWeek)
        {
            var nextRunTime = this.GetNextRunTime((DayOfWeek)day, syncTime, now);
            nextRunAtTimes.Add(nextRunTime);
        }

        return nextRunAtTimes.Min();
    }

    public DateTime GetNextRunTime(DayOfWeek scheduledDayOfWeek, MenuSyncTime syncTime, DateTime now)
    {
        // Example: scheduled Monday (1) while now is Wednesday (3) gives -2, so the candidate is
        // this week's Monday. It is in the past, so one week is added and the result is next
        // Monday.
        var diffDays = scheduledDayOfWeek - now.DayOfWeek;
        var today = this.clock.Today
            .AddDays(diffDays)
            .AddHours(syncTime.ScheduleHour);
        // ScheduleHourQuarter is added as a number of minutes, exactly as stored.
        var nextRun = today.AddMinutes(syncTime.ScheduleHourQuarter);

        // A time equal to now is kept; only a strictly earlier time is pushed a week ahead.
        if (nextRun < now)
        {
            nextRun = nextRun.AddDays(7);
        }

        return nextRun;
    }
}
