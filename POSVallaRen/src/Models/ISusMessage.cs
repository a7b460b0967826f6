/*
 * Contracts for producing text: GetMessage for whole messages, Format for message elements.
 */
namespace POS.VallaRen.Models
{
    public interface ISusMessage
    {
        string GetMessage();
    }

    public interface ISusMessageElement
    {
        string Format();
    }
}
