/*
 * Represents a decimal amount in a currency, with arithmetic, conversion to and from integer minor
 * units, and a JSON converter for an object with amount and currency properties. The Minor table
 * drives both the int constructor and the explicit int conversion, and CurrencyMetadata reads it
 * through GetMinorUnitDivisor. Money-with-Money operators first require equal currencies and then
 * delegate to the decimal overloads, which copy the left operand with a new amount and leave both
 * operands unchanged.
 */
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Eldatec.Platform.Core.Monetary
{
   public record Money(decimal Amount, Currency Currency = Currency.USD)
   {
      /// <summary>
      /// Minor units per whole unit; CurrencyMetadata's table lists the same thirteen currencies,
      /// and its construction fails if one is missing here.
      /// </summary>
      private static readonly Dictionary<Currency, int> Minor = new()
      {
         [Currency.AED] = 100,
         [Currency.AUD] = 100,
         [Currency.CAD] = 100,
         [Currency.CHF] = 100,
         [Currency.EUR] = 100,
         [Currency.GBP] = 100,
         [Currency.JPY] = 1,
         [Currency.KRW] = 1,
         [Currency.KWD] = 1000,
         [Currency.MXN] = 100,
         [Currency.QAR] = 100,
         [Currency.SAR] = 100,
         [Currency.USD] = 100
      };

      /// <summary>
      /// Treats the integer as minor units: 1999 in USD gives 1999 / 100 = 19.99, and 1999 in KWD
      /// gives 1.999; the indexer throws KeyNotFoundException for a currency missing from Minor.
      /// </summary>
      public Money(int amount, Currency currency = Currency.USD) :
         this(Convert.ToDecimal(amount) / Minor[currency], currency)
      { }

      /// <summary>
      /// Rounds to two places by default whatever the currency, midpoints away from zero, so 2.345
      /// becomes 2.35; the record itself is unchanged.
      /// </summary>
      public decimal Round(
         int precision = 2,
         MidpointRounding strategy = MidpointRounding.AwayFromZero
      ) => decimal.Round(Amount, precision, strategy);

      /// <summary>
      /// Returns the number of minor units (e.g., cents) per 1.0 of the specified currency.
      /// </summary>
      public static int GetMinorUnitDivisor(Currency currency)
      {
         if (Minor.TryGetValue(currency, out var divisor))
         {
            return divisor;
         }

         throw new ArgumentException($"No minor-unit divisor registered for currency: {currency}", nameof(currency));
      }

      /// <summary>
      /// Scales whole and fractional parts separately: 19.99 USD gives 19 * 100 + 0.99 * 100 =
      /// 1999; the int cast drops any smaller remainder toward zero, so 19.995 also gives 1999, and
      /// a result outside int range throws OverflowException.
      /// </summary>
      public static explicit operator int(Money other)
      {
         var divisor = Minor[other.Currency];
         var decimalValue = other.Amount;

         return (int)(
            Math.Truncate(decimalValue) * divisor +
            (decimalValue - Math.Truncate(decimalValue)) * divisor
         );
      }

      /// <summary>
      /// Implicit, so a Money can be passed wherever a decimal is expected, and the currency is
      /// dropped.
      /// </summary>
      public static implicit operator decimal(Money other) => other.Amount;

      /// <summary>
      /// Each Money-with-Money operator checks currencies in Try, then reuses the decimal overload
      /// with the right operand's amount: 5 USD + 3 USD gives 8 USD, while 5 USD + 3 EUR throws
      /// ArgumentException.
      /// </summary>
      public static Money operator +(Money x, Money y) => Try(x, y, () => x + y.Amount);
      /// <summary>
      /// The result keeps the left operand's currency; dividing by a zero decimal throws
      /// DivideByZeroException.
      /// </summary>
      public static Money operator +(Money x, decimal y) => x with { Amount = x.Amount + y };

      public static Money operator -(Money x, Money y) => Try(x, y, () => x - y.Amount);
      public static Money operator -(Money x, decimal y) => x with { Amount = x.Amount - y };

      public static Money operator *(Money x, Money y) => Try(x, y, () => x * y.Amount);
      public static Money operator *(Money x, decimal y) => x with { Amount = x.Amount * y };

      public static Money operator /(Money x, Money y) => Try(x, y, () => x / y.Amount);
      public static Money operator /(Money x, decimal y) => x with { Amount = x.Amount / y };

      /// <summary>
      /// The action runs only when both currencies match, so no result is built from two different
      /// currencies.
      /// </summary>
      private static Money Try(Money x, Money y, Func<Money> action)
      {
         if (x.Currency != y.Currency)
         {
            throw new ArgumentException("currency mismatch");
         }

         return action();
      }
   }

   /// <summary>
   /// Reads an object whose property names match amount and currency in any letter case, using 0
   /// and USD when a property is absent; writes amount as a number and currency as its enum name.
   /// </summary>
   public class MoneyJsonConverter : JsonConverter<Money>
   {
      public override Money Read(
         ref Utf8JsonReader reader,
         Type typeToConvert,
         JsonSerializerOptions options)
      {
         decimal amount = default;
         var currency = Currency.USD;

         // The reader must sit on the object's start token; anything else, such as a bare number,
         // is rejected.
         if (reader.TokenType != JsonTokenType.StartObject)
         {
            throw new JsonException();
         }

         // Each pass expects a property name and then steps onto its value; the end token returns
         // the result, and running out of tokens first reaches the final throw.
         while (reader.Read())
         {
            if (reader.TokenType == JsonTokenType.EndObject)
            {
               return new Money(amount, currency);
            }

            if (reader.TokenType != JsonTokenType.PropertyName)
            {
               throw new JsonException();
            }

            // Lower-casing lets "Amount" and "AMOUNT" match the cases below; other names match no
            // case and store nothing.
            var propertyName = reader.GetString()?.ToLowerInvariant();
            reader.Read();

            switch (propertyName)
            {
               case "amount":
                  // GetDecimal needs a number token, so a quoted amount throws
                  // InvalidOperationException.
                  amount = reader.GetDecimal();
                  break;

               case "currency":
                  // A string is parsed as an enum name ignoring case, so "usd" gives USD; a number
                  // token is cast to Currency directly, and other token types keep the current
                  // value.
                  if (reader.TokenType == JsonTokenType.String)
                  {
                     var currencyString = reader.GetString()!;
                     if (!Enum.TryParse(currencyString, true, out currency))
                     {
                        throw new JsonException($"Invalid currency: {currencyString}");
                     }
                  }
                  else if (reader.TokenType == JsonTokenType.Number)
                  {
                     currency = (Currency)reader.GetInt32();
                  }
                  break;
            }
         }

         throw new JsonException("Unexpected end of JSON while reading Money object.");
      }

      public override void Write(
         Utf8JsonWriter writer,
         Money value,
         JsonSerializerOptions options)
      {
         writer.WriteStartObject();

         writer.WriteNumber("amount", value.Amount);
         // Written as the enum name, which Read accepts again through its string branch.
         writer.WriteString("currency", value.Currency.ToString());

         writer.WriteEndObject();
      }
   }

}
