/*
 * Holds a string-to-string dictionary that starts empty, so callers can add entries directly.
 */
namespace Eldatec.Platform.Contracts.Common;

public class GetNamesResult
{
    public Dictionary<string,string> Items { get; set; } = new Dictionary<string, string>();
}
