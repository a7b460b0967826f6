/*
 * Keeps a table of display data for each supported currency: ISO code, symbol, whether the symbol
 * goes before or after the amount, decimal digit count and minor-unit divisor. The table is built
 * once by joining a literal list of symbol, placement and digits with the divisor taken from
 * Money, so both must list the same currencies. Lookups go by Currency value or by code string,
 * and the table is exposed through All as IReadOnlyDictionary.
 */
namespace Eldatec.Platform.Core.Monetary
{
   public static class CurrencyMetadata
   {
      // for reference
      // https://en.wikipedia.org/wiki/ISO_4217
      // https://en.wikipedia.org/wiki/List_of_circulating_currencies

      #region Public

      public record CurrencyInfo(
         string IsoCode,          // e.g. "USD"
         string Symbol,           // e.g. "$"
         CurrencyPlacement Placement, // Prefix or Suffix
         int DecimalDigits,       // typically 2, but 0 for JPY or KRW, etc.
         int MinorUnitDivisor     // 100 for most currencies, 1000 for KWD, etc.
      );

      /// <summary>
      /// Throws ArgumentException instead of returning null for a currency without an entry;
      /// TryGetInfo reports absence without throwing.
      /// </summary>
      public static CurrencyInfo GetInfo(Currency currency)
      {
         if (Defaults.TryGetValue(currency, out var info))
         {
            return info;
         }

         throw new ArgumentException($"No metadata registered for currency: {currency}", nameof(currency));
      }

      /// <summary>
      /// Returns false with info set to null when the currency has no entry.
      /// </summary>
      public static bool TryGetInfo(Currency currency, out CurrencyInfo? info)
      {
         return Defaults.TryGetValue(currency, out info);
      }

      /// <summary>
      /// Parses the code as an enum name ignoring case, so "usd" and "USD" both find the USD entry;
      /// a numeric string also parses and then finds an entry only if its number matches a
      /// registered value.
      /// </summary>
      public static bool TryGetInfoByIsoCode(string isoCode, out CurrencyInfo? info)
      {
         info = null;

         // e.g. parse isoCode -> Currency enum
         if (!Enum.TryParse(isoCode, true, out Currency parsedCurrency))
         {
            return false;
         }

         return Defaults.TryGetValue(parsedCurrency, out info);
      }

      public static IReadOnlyDictionary<Currency, CurrencyInfo> All => Defaults;

      #endregion

      #region Private

      /// <summary>
      /// Built on first use of the class; if Money has no divisor for a listed currency,
      /// BuildDefaults throws and the type cannot initialize.
      /// </summary>
      private static readonly Dictionary<Currency, CurrencyInfo> Defaults = BuildDefaults();

      private static Dictionary<Currency, CurrencyInfo> BuildDefaults()
      {
         // Each tuple holds symbol, placement and decimal digits; ToDictionary adds the code from
         // the enum name and the divisor from Money, so KWD becomes ("KWD", its symbol, Suffix, 3,
         // 1000). In every entry the divisor equals ten to the power of the digit count.
         return new Dictionary<Currency, (string, CurrencyPlacement, int)>
         {
            [Currency.AED] = ("د.إ", CurrencyPlacement.Suffix, 2),
            [Currency.AUD] = ("$", CurrencyPlacement.Prefix, 2),
            [Currency.CAD] = ("$", CurrencyPlacement.Prefix, 2),
            [Currency.CHF] = ("CHF", CurrencyPlacement.Prefix, 2),
            [Currency.EUR] = ("€", CurrencyPlacement.Suffix, 2),
            [Currency.GBP] = ("£", CurrencyPlacement.Prefix, 2),
            [Currency.JPY] = ("¥", CurrencyPlacement.Prefix, 0),
            [Currency.KRW] = ("₩", CurrencyPlacement.Prefix, 0),
            [Currency.KWD] = ("د.ك", CurrencyPlacement.Suffix, 3),
            [Currency.MXN] = ("$", CurrencyPlacement.Prefix, 2),
            [Currency.QAR] = ("ر.ق", CurrencyPlacement.Suffix, 2),
            [Currency.SAR] = ("﷼", CurrencyPlacement.Suffix, 2),
            [Currency.USD] = ("$", CurrencyPlacement.Prefix, 2)
         }.ToDictionary(
            kvp => kvp.Key,
            kvp => new CurrencyInfo(
               kvp.Key.ToString(),
               kvp.Value.Item1,
               kvp.Value.Item2,
               kvp.Value.Item3,
               Money.GetMinorUnitDivisor(kvp.Key)
            )
         );
      }

      #endregion
   }
}
