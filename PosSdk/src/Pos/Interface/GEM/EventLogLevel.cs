namespace Pos.Interface.GEM
{
    /// <summary>
    /// Severity of a POS event. Info and Informational are other names for Information.
    /// </summary>
    public enum EventLogLevel
    {
        Debug,
        Information,
        Warning,
        Error,
        Critical,
        Performance,
        Info = Information,
        Informational = Information
    }
}
