/*
 * Describes one configurable form field as JSON: its default value, text length bounds, numeric
 * value bounds, value type, required flag, label, tooltip, placeholder and selectable options.
 * Each property maps to the camelCase JSON name in its attribute, so renaming a C# property leaves
 * the wire format unchanged.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace Eldatec.Platform.Contracts.Nge;

public class FormFieldType {

    [JsonPropertyName("defaultValue")]
    public string DefaultValue { get; set; }

    [JsonPropertyName("minLength")]
    public int MinLength { get; set; }

    [JsonPropertyName("maxLength")]
    public int MaxLength { get; set; }

    [JsonPropertyName("minValue")]
    public int MinValue { get; set; }

    [JsonPropertyName("maxValue")]
    public int MaxValue { get; set; }

    [JsonPropertyName("formFieldValueType")]
    public string FormFieldValueType { get; set; }

    [JsonPropertyName("required")]
    public bool Required { get; set; }

    [JsonPropertyName("label")]
    public string Label { get; set; }

    [JsonPropertyName("toolTip")]
    public string ToolTip { get; set; }

    [JsonPropertyName("optionHaveDefaultBlank")]
    public bool OptionHaveDefaultBlank { get; set; }

    [JsonPropertyName("placeholder")]
    public string Placeholder { get; set; }

    /// <summary>
    /// Starts as an empty dictionary, so a payload without "options" leaves an empty collection
    /// rather than null.
    /// </summary>
    [JsonPropertyName("options")]
    public Dictionary<string, string> Options { get; set; } = new Dictionary<string, string>();
}
