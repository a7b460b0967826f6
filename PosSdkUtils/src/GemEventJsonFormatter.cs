using System.Text.Json;
using System.Text.Json.Nodes;

namespace Pos.SdkUtils;

/// <summary>
/// Formats an HTTP response body for a GEM event when the body is valid JSON,
/// so it is stored as a nested JSON node instead of an escaped string.
/// </summary>
public static class GemEventJsonFormatter
{
    /// <summary>
    /// If <paramref name="responseContent"/> is valid JSON, returns a <see cref="JsonNode"/>
    /// suitable for <see cref="System.Text.Json.Nodes.JsonObject"/> property assignment; otherwise returns the original string.
    /// </summary>
    public static object FormatResponseBody(string responseContent)
    {
        // Empty or whitespace input is never parsed, because the parser throws on it; a null body
        // comes back as an empty string.
        if (string.IsNullOrWhiteSpace(responseContent))
        {
            return responseContent ?? string.Empty;
        }

        try
        {
            object? node = JsonNode.Parse(responseContent);
            // Parse returns null for the literal "null", so that body falls back to its raw
            // string.
            return node ?? responseContent;
        }
        catch
        {
            // Any parse failure, such as plain text or truncated JSON, keeps the original string.
            return responseContent;
        }
    }
}
