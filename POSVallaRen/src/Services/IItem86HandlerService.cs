/*
 * Declares one asynchronous handler taking a raw message string plus an outage model, aliased here
 * as Item86Outage.
 */
using System.Threading.Tasks;
using Item86Outage = POS.VallaRen.Models.Item86MessageOutageMessage;

namespace POS.VallaRen.Services
{
    public interface IItem86HandlerService
    {
        Task HandleItem86Message(string rawMessage, Item86Outage item86Message);
    }
}
