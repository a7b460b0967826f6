/*
 * Declares a single asynchronous call that sends a health report.
 */
using Serilog;

namespace IntegrationProxy.Core.Services
{
    public interface IHealthService
    {
        Task SendHealthReportAsync();
    }
}
