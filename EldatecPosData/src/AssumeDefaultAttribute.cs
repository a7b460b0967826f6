namespace Eldatec.Pos.Data;

/// <summary>
/// Names the value a reader should assume when the property is absent ("''", "[]", "{}" or 0).
/// </summary>
[AttributeUsage(AttributeTargets.Property)]
public class AssumeDefaultAttribute : Attribute
{
    public AssumeDefaultAttribute(object value)
    {
        Value = value;
    }

    public object Value { get; }
}
