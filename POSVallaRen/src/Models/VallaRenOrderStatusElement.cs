using POS.VallaRen.Services;

namespace POS.VallaRen.Models
{
    /// <summary>
    /// Status reply for a submitted order, read back from the response.
    /// </summary>
    public class VallaRenOrderStatusElement
    {
        /// <summary>
        /// These are the SUS's StatusCodes (This is how it knows if its valid or not)
        /// <br/>
        /// "0 - Order Accepted
        /// <br/>
        /// "-1 - Order rejected, one or more errors
        /// <br/>
        /// "1 - Information
        /// <br/>
        /// "2 - Warning
        /// <br/>
        /// If the return indicator is -1, some error has occurred in
        /// your message stream to the SUS and the order is
        /// therefore not accepted. You should look for the
        /// StatusTxt, the QtyErrors, and then parse through any
        /// !ERR lines in the response for details about the
        /// problem. Each error will have a unique ErrorCode and
        /// most are followed by explanatory text."
        /// </summary>
        public string? StatusCode { get; set; }
        public string? QtyErrors { get; set; }
        public string? StatusTxt { get; set; }
        /// <summary>
        /// Only a missing status or "-1" counts as failure, so "1" (information) and "2" (warning)
        /// still count as accepted.
        /// </summary>
        public bool IsSuccess()
        {
            // A null StatusCode means no status was read, and it is treated as a failure instead
            // of a success.
            return StatusCode != null && StatusCode != "-1";
        }
    }
}
