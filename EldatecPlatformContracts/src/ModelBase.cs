/// <summary>
/// Base record sharing the Unassigned placeholder used by derived records' defaults.
/// </summary>
public abstract record ModelBase
{
    protected static readonly string Unassigned = "UNASSIGNED";
}
