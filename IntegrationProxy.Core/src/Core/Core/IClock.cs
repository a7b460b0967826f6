/*
 * Declares UTC time, local time and today's date as properties an implementation supplies.
 */
namespace IntegrationProxy.Core.Core
{
    public interface IClock
    {
        DateTime UtcNow { get; }

        DateTime Now { get; }

        DateTime Today { get; }
    }
}
