using System.Text.Json;
using System.Text.Json.Serialization;

namespace Eldatec.Platform.Core.Monetary
{
   /// <summary>
   /// Custom converter that supports:
   ///   - Currency stored as a number (e.g. 840).
   ///   - Currency stored as a string of the numeric value (e.g. "840").
   ///   - Currency stored as the name of the enum (e.g. "USD").
   /// Always writes the currency as the enum name (e.g. "USD").
   /// </summary>
   public class CurrencyJsonConverter : JsonConverter<Currency>
   {
      /// <summary>
      /// A number token that does not fit an int or is not a defined value falls through to the
      /// throw, because the string branch only matches string tokens.
      /// </summary>
      public override Currency Read(
         ref Utf8JsonReader reader,
         Type type,
         JsonSerializerOptions options)
      {
         // 1) If it's read directly as a numeric token e.g. 840.
         if (reader.TokenType == JsonTokenType.Number)
         {
            if (reader.TryGetInt32(out var numericValue))
            {
               if (Enum.IsDefined(typeof(Currency), numericValue))
               {
                  return (Currency)numericValue;
               }
            }
         }
         
         // 2) If it's a read Json token as a string:
         if (reader.TokenType is JsonTokenType.String)
         {
            var stringValue = reader.GetString();

            // a) Try name-based parse (e.g. "USD").
            if (Enum.TryParse(stringValue, ignoreCase: true, out Currency parsedEnum))
            {
               return parsedEnum;
            }

            // b) If name-based parse fails, try as a numeric string (e.g. "840").
            if (int.TryParse(stringValue, out var asInt))
            {
               if (Enum.IsDefined(typeof(Currency), asInt))
               {
                  return (Currency)asInt;
               }
            }
         }
         
         // None worked; throw an exception
         throw new JsonException(
              $"Unable to convert to Currency: {(reader.TokenType == JsonTokenType.String ? reader.GetString() : reader.TokenType.ToString())}");
      }

      /// <summary>
      /// Output is always the enum name, so a currency read from 840 or "840" is written back by
      /// name.
      /// </summary>
      public override void Write(
         Utf8JsonWriter writer,
         Currency value,
         JsonSerializerOptions options)
      {
         // Always write the ISO name
         writer.WriteStringValue(value.ToString());
      }
   }
}
