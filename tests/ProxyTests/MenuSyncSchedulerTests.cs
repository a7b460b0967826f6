/*
 * Tests MenuSyncScheduler against a clock frozen at one local time. The tests cover the default
 * sync time when no slots are configured, and choosing the soonest weekday slot when several are.
 */
using IntegrationProxy.Core.Core;
using IntegrationProxy.Core.Services;
using PosProxy.Config.Protos;

namespace ProxyTests;

public class MenuSyncSchedulerTests
{
    /// <summary>
    /// Returns the same instant on every call, so the expected dates can be computed in advance.
    /// </summary>
    private class FixedClock(DateTime now) : IClock
    {
        public DateTime UtcNow => now.ToUniversalTime();
        public DateTime Now => now;
        public DateTime Today => now.Date;
    }

    // Wednesday 16 December 2026, 10:00.
    private readonly MenuSyncScheduler scheduler = new(new FixedClock(new DateTime(2026, 12, 16, 10, 0, 0)));

    [Fact]
    public void NextMenuSync_WithoutSyncTimes_IsFiveTomorrowMorning()
    {
        // With no sync times configured, the result is 05:00 on the following day.
        Assert.Equal(new DateTime(2026, 12, 17, 5, 0, 0), scheduler.NextMenuSync(new MenuSyncConfig()));
    }

    [Fact]
    public void NextMenuSync_IsTheSoonestSlot_WithPastSlotsMovedToNextWeek_AndTheQuarterTakenAsMinutes()
    {
        var config = new MenuSyncConfig
        {
            SyncTimes =
            {
                new MenuSyncTime { ScheduleHour = 9, ScheduleHourQuarter = 0, DaysOfWeek = { (int)DayOfWeek.Wednesday } },
                new MenuSyncTime { ScheduleHour = 7, ScheduleHourQuarter = 30, DaysOfWeek = { (int)DayOfWeek.Monday, (int)DayOfWeek.Friday } }
            }
        };

        // At Wednesday 10:00 the Wednesday 9:00 slot has already passed and moves to the 23rd.
        // Monday 7:30 falls on the 21st and Friday 7:30 on the 18th, so Friday wins. The quarter
        // value of 30 becomes 30 minutes.
        Assert.Equal(new DateTime(2026, 12, 18, 7, 30, 0), scheduler.NextMenuSync(config));
        config.SyncTimes[1].DaysOfWeek.Remove((int)DayOfWeek.Friday);
        // Once Friday is removed, Monday the 21st at 7:30 is sooner than Wednesday the 23rd.
        Assert.Equal(new DateTime(2026, 12, 21, 7, 30, 0), scheduler.NextMenuSync(config));
    }
}
