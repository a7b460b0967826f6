/*
 * Log severity levels in rising order; Info is an alias with Information's value.
 */
namespace Eldatec.Pos.Data;

public enum EventLogLevel
{
    Trace,
    Debug,
    Information,
    Warning,
    Error,
    Critical,
    Info = Information
}
