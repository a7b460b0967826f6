/*
 * Runs the GEM service queue processing every ten minutes on a System.Timers timer, and reports
 * failures to the log and Sentry.
 */
using IntegrationProxy.Core.Core;
using IntegrationProxy.Core.Services;
using Sentry;
using Serilog;
using System;
using System.Timers;
using Timer = System.Timers.Timer;

namespace IntegrationProxy.Core.Workers;

public class GEMServiceTimerWorker : ITimerBasedWorker
{
    private Timer timer;

    private readonly IGEMService gemService;
    public GEMServiceTimerWorker(IGEMService gemService)
    {
        this.gemService = gemService;
    }

    public TimerWorkerType WorkerType => TimerWorkerType.GEMService;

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

    /// <summary>
    /// Builds and returns a timer but does not start it. Start and Stop do nothing until this has
    /// run, and calling it again replaces the timer that Start and Stop control.
    /// </summary>
    public Timer CreateNew()
    {
        timer = new Timer();

        try
        {
            timer.Interval = TimeSpan.FromMinutes(10).TotalMilliseconds;
            timer.Elapsed += async (object sender, ElapsedEventArgs e) =>
            {
                // The timer is stopped while the queue is processed and started again in finally,
                // so the next tick comes ten minutes after the run ends, whether or not it failed.
                Stop();

                try
                {
                    Log.Logger.Information("GEMServiceTimerWorker executed");
                    await gemService.ProcessQueueAsync();
                }
                catch (Exception ex)
                {
                    SentrySdk.CaptureException(ex);
                    Log.Logger.Error(ex, "GEMServiceTimerWorker Failed");
                }
                finally
                {
                    Start();
                }
            };
        }
        catch (Exception ex)
        {
            SentrySdk.CaptureException(ex);
            Log.Logger.Error(ex, "Create timer failed for GEMServiceTimerWorker");
        }

        return timer;
    }
}
