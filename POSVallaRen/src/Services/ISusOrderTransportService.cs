/*
 * Declares an asynchronous send of a titled message string for one order and session, returning a
 * string.
 */
using System.Threading.Tasks;
using POS.VallaRen.Models;

namespace POS.VallaRen.Services
{
    public interface ISusOrderTransportService
    {
        Task<string> SendMessage(VallaRenIntegrationConfiguration integrationConfig, string message, string title, string sessionId, string orderId);
    }
}
