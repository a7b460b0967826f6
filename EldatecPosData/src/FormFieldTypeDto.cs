/*
 * Describes one form field as plain data: a label, a type, a default of any object type, optional
 * validation bounds, visibility, a tooltip and select options.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace Eldatec.Pos.Data;

public record FormFieldTypeDto
{
    public string Label { get; set; }
    public string Type { get; set; }
    public object DefaultValue { get; set; }
    public bool? Required { get; set; }
    public int? MinLength { get; set; }
    public int? MaxLength { get; set; }
    public int? MinValue { get; set; }
    public int? MaxValue { get; set; }
    public bool IsInvisible { get; set; }
    public string Tooltip { get; set; }
    public List<FormSelectFieldOptionDto> Options { get; set; }
}
