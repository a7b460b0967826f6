/*
 * Sort direction, written to and read from JSON as the names Asc or Desc.
 */
using System.Text.Json.Serialization;

namespace Eldatec.Platform.Contracts.Common;

[JsonConverter(typeof(JsonStringEnumConverter))]
public enum OrderByDirection
{
    Asc = 0,
    Desc = 1,
}
