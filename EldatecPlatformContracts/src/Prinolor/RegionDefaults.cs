/*
 * Maps country codes to locale and dialing codes, and builds OrganizationLocaleConfig values from
 * .NET culture and region data. GetForCountry and TryGetForCountry both look the country up in
 * CountryToLocale and pass the locale to FromLocaleCode. GetForCountry falls back to en-US, while
 * TryGetForCountry reports failure instead. SupportedLocales builds one config per distinct mapped
 * locale on first use, sorted by English name. Every table lookup ignores case.
 */
using System.Globalization;
using Eldatec.Platform.Core.Monetary;

namespace Eldatec.Platform.Contracts.Prinolor;

public static class RegionDefaults
{
    /// <summary>
    /// Each value must name a specific culture that RegionInfo accepts. Otherwise FromLocaleCode
    /// returns null, and building SupportedLocales would then dereference that null while sorting.
    /// </summary>
    private static readonly Dictionary<string, string> CountryToLocale = new(StringComparer.OrdinalIgnoreCase)
    {
        ["US"] = "en-US", ["CA"] = "en-CA", ["GB"] = "en-GB",
        ["DE"] = "de-DE", ["FR"] = "fr-FR", ["ES"] = "es-ES", ["IT"] = "it-IT",
        ["AE"] = "ar-AE", ["SA"] = "ar-SA",
        ["MX"] = "es-MX", ["NI"] = "es-NI", ["GT"] = "es-GT", ["HN"] = "es-HN", ["SV"] = "es-SV",
        ["CR"] = "es-CR", ["PA"] = "es-PA", ["DO"] = "es-DO", ["CO"] = "es-CO", ["PE"] = "es-PE",
        ["AR"] = "es-AR", ["CL"] = "es-CL", ["EC"] = "es-EC", ["VE"] = "es-VE", ["BO"] = "es-BO",
        ["PY"] = "es-PY", ["UY"] = "es-UY",
        ["BR"] = "pt-BR", ["JP"] = "ja-JP",
        ["CH"] = "de-CH", ["NL"] = "nl-NL", ["IE"] = "en-IE", ["AT"] = "de-AT", ["BE"] = "nl-BE",
        ["PT"] = "pt-PT", ["AU"] = "en-AU", ["KR"] = "ko-KR", ["KW"] = "ar-KW", ["QA"] = "ar-QA",
        ["EG"] = "ar-EG"
    };

    /// <summary>
    /// Overrides for the language code. Most entries give the bare language, but es-MX and fr-CA
    /// keep the full locale. fr-CA is reached only when a caller passes it directly, since CA maps
    /// to en-CA. Any locale not listed falls back to the culture's two-letter language.
    /// </summary>
    private static readonly Dictionary<string, string> LocaleToLanguageCode = new(StringComparer.OrdinalIgnoreCase)
    {
        ["en-US"] = "en", ["en-CA"] = "en", ["en-GB"] = "en", ["en-IE"] = "en", ["en-AU"] = "en",
        ["de-DE"] = "de", ["de-CH"] = "de", ["de-AT"] = "de",
        ["fr-FR"] = "fr", ["fr-CA"] = "fr-CA",
        ["es-ES"] = "es", ["es-MX"] = "es-MX", ["es-NI"] = "es", ["es-GT"] = "es", ["es-HN"] = "es",
        ["es-SV"] = "es", ["es-CR"] = "es", ["es-PA"] = "es", ["es-DO"] = "es", ["es-CO"] = "es",
        ["es-PE"] = "es", ["es-AR"] = "es", ["es-CL"] = "es", ["es-EC"] = "es", ["es-VE"] = "es",
        ["es-BO"] = "es", ["es-PY"] = "es", ["es-UY"] = "es",
        ["it-IT"] = "it",
        ["ar-AE"] = "ar", ["ar-SA"] = "ar", ["ar-KW"] = "ar", ["ar-QA"] = "ar", ["ar-EG"] = "ar",
        ["ja-JP"] = "ja",
        ["nl-NL"] = "nl", ["nl-BE"] = "nl",
        ["pt-PT"] = "pt", ["pt-BR"] = "pt",
        ["ko-KR"] = "ko"
    };

    /// <summary>
    /// Built once, on the first read of SupportedLocales. Distinct keeps a locale shared by two
    /// countries from appearing twice.
    /// </summary>
    private static readonly Lazy<IReadOnlyList<OrganizationLocaleConfig>> LazyLocales = new(() =>
        CountryToLocale.Values
            .Distinct(StringComparer.OrdinalIgnoreCase)
            .Select(code => FromLocaleCode(code)!)
            .OrderBy(c => c.LocaleName, StringComparer.OrdinalIgnoreCase)
            .ToList()
            .AsReadOnly());

    /// <summary>
    /// Several countries share a code (US, CA and DO all give "1"), so this table cannot be
    /// reversed to find a country.
    /// </summary>
    private static readonly Dictionary<string, string> CountryToDialingCode = new(StringComparer.OrdinalIgnoreCase)
    {
        ["US"] = "1", ["CA"] = "1",
        ["GB"] = "44", ["DE"] = "49", ["FR"] = "33", ["ES"] = "34", ["IT"] = "39",
        ["AE"] = "971", ["SA"] = "966",
        ["MX"] = "52", ["NI"] = "505", ["GT"] = "502", ["HN"] = "504", ["SV"] = "503",
        ["CR"] = "506", ["PA"] = "507", ["DO"] = "1", ["CO"] = "57", ["PE"] = "51",
        ["AR"] = "54", ["CL"] = "56", ["EC"] = "593", ["VE"] = "58", ["BO"] = "591",
        ["PY"] = "595", ["UY"] = "598",
        ["BR"] = "55", ["JP"] = "81",
        ["CH"] = "41", ["NL"] = "31", ["IE"] = "353", ["AT"] = "43", ["BE"] = "32",
        ["PT"] = "351", ["AU"] = "61", ["KR"] = "82", ["KW"] = "965", ["QA"] = "974", ["EG"] = "20"
    };

    /// <summary>
    /// Returns null for unknown culture names, for neutral cultures and for names RegionInfo
    /// rejects. Otherwise the currency code comes from the region and the formatting comes from the
    /// culture.
    /// </summary>
    public static OrganizationLocaleConfig? FromLocaleCode(string localeCode)
    {
        CultureInfo culture;
        try
        {
            culture = CultureInfo.GetCultureInfo(localeCode);
        }
        catch (CultureNotFoundException) { return null; }

        // A neutral culture such as "de" names no country, so no currency can be derived from it.
        if (culture.IsNeutralCulture) return null;

        RegionInfo region;
        try
        {
            region = new RegionInfo(localeCode);
        }
        catch (ArgumentException) { return null; }

        // The currency-specific separators and digit count are read rather than the general number
        // ones, because a culture may define them differently.
        var nf = culture.NumberFormat;

        // LocaleCode takes culture.Name, so input "en-us" is stored as "en-US", and the language
        // code is resolved from that normalised name.
        return new OrganizationLocaleConfig
        {
            CurrencyCode = region.ISOCurrencySymbol,
            CurrencySymbol = nf.CurrencySymbol,
            CurrencyPlacement = IsPrefixPlacement(nf.CurrencyPositivePattern)
                ? CurrencyPlacement.Prefix
                : CurrencyPlacement.Suffix,
            DecimalSeparator = nf.CurrencyDecimalSeparator,
            ThousandsSeparator = nf.CurrencyGroupSeparator,
            DecimalDigits = nf.CurrencyDecimalDigits,
            LocaleCode = culture.Name,
            LocaleName = culture.EnglishName,
            LanguageCode = ResolveLanguageCode(culture.Name)
        };
    }

    /// <summary>
    /// Never returns null. A blank or unmapped country resolves to en-US, and a mapped locale that
    /// fails to build also falls back to en-US. Example: "zz" becomes "en-US", which gives a USD
    /// config.
    /// </summary>
    public static OrganizationLocaleConfig GetForCountry(string countryCode)
    {
        var localeCode = ResolveLocaleCode(countryCode);
        return FromLocaleCode(localeCode) ?? FromLocaleCode("en-US")!;
    }

    /// <summary>
    /// Unlike GetForCountry there is no fallback: a blank, unmapped or unbuildable country gives
    /// false with config left null.
    /// </summary>
    public static bool TryGetForCountry(string countryCode, out OrganizationLocaleConfig? config)
    {
        config = null;
        if (string.IsNullOrWhiteSpace(countryCode))
            return false;
        if (!CountryToLocale.TryGetValue(countryCode, out var localeCode))
            return false;
        config = FromLocaleCode(localeCode);
        return config != null;
    }

    public static IEnumerable<string> SupportedCountries => CountryToLocale.Keys;
    /// <summary>
    /// Reading this the first time builds the whole list.
    /// </summary>
    public static IReadOnlyList<OrganizationLocaleConfig> SupportedLocales => LazyLocales.Value;

    /// <summary>
    /// Null, blank or unknown input yields "en-US", so callers always get a usable culture name.
    /// </summary>
    public static string ResolveLocaleCode(string? countryCode)
    {
        if (!string.IsNullOrWhiteSpace(countryCode) && CountryToLocale.TryGetValue(countryCode, out var locale))
            return locale;
        return "en-US";
    }

    /// <summary>Returns the ITU E.164 country calling number without a leading "+" (e.g. "1" for US,
    /// "52" for Mexico). Falls back to "1" for unrecognised codes.</summary>
    public static string ResolveDialingCode(string? countryCode)
    {
        // Because the fallback "1" is also a real match for US, CA and DO, a caller cannot tell a
        // miss from a hit.
        if (!string.IsNullOrWhiteSpace(countryCode) && CountryToDialingCode.TryGetValue(countryCode, out var code))
            return code;
        return "1";
    }

    /// <summary>
    /// Checks run in order: blank input gives null, then the override table, then the culture's
    /// two-letter language, with null if the culture is unknown. Example: "sv-SE" is not listed, so
    /// it gives "sv".
    /// </summary>
    public static string? ResolveLanguageCode(string? localeCode)
    {
        if (string.IsNullOrWhiteSpace(localeCode)) return null;
        if (LocaleToLanguageCode.TryGetValue(localeCode, out var code)) return code;
        try { return CultureInfo.GetCultureInfo(localeCode).TwoLetterISOLanguageName; }
        catch (CultureNotFoundException) { return null; }
    }

    /// <summary>
    /// .NET currency positive patterns 0 ("$n") and 2 ("$ n") put the symbol first, and patterns 1
    /// and 3 put it after the number.
    /// </summary>
    private static bool IsPrefixPlacement(int currencyPositivePattern)
        => currencyPositivePattern is 0 or 2;
}
