/*
 * Exception type for NCR failures; CheckIntegrationConfiguration shows its message as is, without
 * the connection-error prefix.
 */
using System;

namespace Pos.NCR
{
    class EldatecNCRException : Exception
    {
        public EldatecNCRException(string message)
            : base(message)
        {
        }

        public EldatecNCRException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
