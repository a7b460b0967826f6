/*
 * Days Sunday through Saturday numbered 0 to 6, in the same order as System.DayOfWeek.
 */
namespace Eldatec.Platform.Contracts.Nge;

public enum WeekDay
{
    Sunday,
    Monday,
    Tuesday,
    Wednesday,
    Thursday,
    Friday,
    Saturday
}
