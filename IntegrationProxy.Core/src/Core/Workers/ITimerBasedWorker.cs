/*
 * Declares timer-driven workers identified by type, with start, stop and creation of a new timer.
 */
namespace IntegrationProxy.Core.Workers
{
    public enum TimerWorkerType
    {
        HealthService,
        GEMService
    }

    public interface ITimerBasedWorker
    {
        TimerWorkerType WorkerType { get; }

        void Start();

        void Stop();

        System.Timers.Timer CreateNew();
    }
}
