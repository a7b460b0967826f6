/*
 * Reports health on a System.Timers.Timer that this worker creates and then starts or stops on
 * request. CreateNew must run first, because Start and Stop do nothing while the field is null;
 * each later call replaces the field, so Start and Stop then act only on the newest timer. The
 * Elapsed handler uses the same Start and Stop, so callers and the handler share one timer state.
 */
using IntegrationProxy.Core.Core;
using IntegrationProxy.Core.Protos;
using IntegrationProxy.Core.Services;
using Sentry;
using Serilog;
using System;
using System.Timers;
using Timer = System.Timers.Timer;

namespace IntegrationProxy.Core.Workers
{
    /// <summary>
    /// Sends a health report every minute, pausing the timer during each send so that sends never
    /// overlap.
    /// </summary>
    public class HealthServiceTimerWorker : ITimerBasedWorker
    {
        private Timer timer;

        private readonly IHealthService healthService;
        public HealthServiceTimerWorker(IHealthService healthService)
        {
            this.healthService = healthService;
        }

        public TimerWorkerType WorkerType => TimerWorkerType.HealthService;

        public void Start()
        {
            if (timer != null)
                timer.Start();
        }

        public void Stop()
        {
            if (timer != null)
                timer.Stop();
        }

        public Timer CreateNew()
        {
            timer = new Timer();

            try
            {
                // That is 60000 ms. Start after Stop begins a fresh interval, so a slow send
                // pushes back the next tick instead of queuing one.
                timer.Interval = TimeSpan.FromMinutes(1).TotalMilliseconds;
                // Failures are only logged, not sent to Sentry, and the finally block always
                // resumes the timer.
                timer.Elapsed += async (object sender, ElapsedEventArgs e) =>
                {
                    Stop();

                    try
                    {
                        Log.Logger.Information("SendHealthReportAsync executed");
                        await healthService.SendHealthReportAsync();
                    }
                    catch (Exception ex)
                    {
                        Log.Logger.Error(ex, "SendHealthReportAsync Failed");
                    }
                    finally
                    {
                        Start();
                    }
                };
            }
            catch (Exception ex)
            {
                Log.Logger.Error(ex, "Create timer failed for HealthServiceTimerWorker");
            }

            // The timer is returned even when setup threw, so the caller always gets the timer the
            // worker now holds.
            return timer;
        }
    }
}
