/*
 * Holds the fields of one error entry as nullable strings, with no parsing or checks of its own.
 */
using POS.VallaRen.Services;

namespace POS.VallaRen.Models
{
    public class VallaRenOrderErrorElement
    {
        public string? Source { get; set; }
        public string? Severity { get; set; }
        public string? Class { get; set; }
        public string? Errorcode { get; set; }
        public string? ErrorText { get; set; }
    }
}
