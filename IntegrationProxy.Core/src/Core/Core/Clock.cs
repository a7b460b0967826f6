/*
 * Supplies the current UTC time, local time and date straight from the system clock.
 */
namespace IntegrationProxy.Core.Core
{
    public class Clock : IClock
    {
        public DateTime UtcNow => DateTime.UtcNow;

        public DateTime Now => DateTime.Now;

        public DateTime Today => DateTime.Today;
    }
}
