using System;

namespace Pos.Sdk.Exceptions
{
    /// <summary>
    /// A failure a POS integration reports to its gRPC caller; the message goes to the caller.
    /// </summary>
    public class SdkException : Exception
    {
        public SdkException(string message) : base(message)
        {
        }

        /// <summary>
        /// Keeps detail that must not reach the caller in SecurityLevelLogging.
        /// </summary>
        public SdkException(Exception exception, string securityLevelLogging) : base(exception?.Message, exception)
        {
            SecurityLevelLogging = securityLevelLogging;
        }

        public string SecurityLevelLogging { get; }
    }
}
