using System.Text.Json;
using System.Text.Json.Serialization;

namespace Eldatec.Pos.Data;

/// <summary>
/// Carries a byte array in JSON as a base64 string; a JSON null reads as null.
/// </summary>
public class Base64StringToByteArrayConverter : JsonConverter<byte[]>
{
    public override byte[]? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        return reader.TokenType == JsonTokenType.Null ? null : Convert.FromBase64String(reader.GetString()!);
    }

    public override void Write(Utf8JsonWriter writer, byte[] value, JsonSerializerOptions options)
    {
        writer.WriteStringValue(Convert.ToBase64String(value));
    }
}
