/*
 * Logs a message at debug level with its data serialized to JSON; if serialization or logging
 * fails, it logs an error instead of throwing.
 */
using Newtonsoft.Json;
using Serilog;
using System;

public static class ILoggerExtensions
{
    public static void TryDebug(this Serilog.ILogger logger, string message, object messageData)
    {
        var methodName = nameof(TryDebug);
        try
        {
            logger.Debug(message + " " + JsonConvert.SerializeObject(messageData));
        }
        catch (Exception ex)
        {
            logger.Error(ex, $"Error in {methodName} for message '{message}'");
        }
    }
}
