using System;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Pos.Common.Models;

namespace Pos.Common.Services;

/// <summary>
/// Splits a single incoming customer display name into the canonical <c>FirstName</c> /
/// <c>LastName</c> split the customers table expects, and folds an optional table tent
/// into the configured name field.
/// </summary>
/// <remarks>
/// <para>
/// The name is split on the first space: the first word becomes <c>FirstName</c> and the
/// remaining words become <c>LastName</c>.
/// </para>
/// <para>
/// When a table tent is supplied and the caller has no dedicated table tent field, the tent
/// is prefixed onto either <c>FirstName</c> or <c>LastName</c> as
/// <c>{tableTent} - {name}</c>, depending on the configured target field.
/// </para>
/// <para>
/// When no email is supplied, a unique per-customer email is generated via
/// <see cref="GenerateUniqueRandomEmail"/> so repeat walk-in visits attribute to their own
/// customer row.
/// </para>
/// </remarks>
public static class CustomerIdentityMapper
{
    /// <summary>
    /// The literal " - " separator inserted between the table tent and the name.
    /// </summary>
    private const string TableTentFormatSeparator = " - ";

    /// <summary>Target string produced for the existing FirstName query field.</summary>
    private const string FirstNameTarget = "FirstName";

    /// <summary>Target string produced for the existing LastName query field.</summary>
    private const string LastNameTarget = "LastName";
    /// <summary>
    /// Appended after the generated local part, so the generated address always ends in this
    /// domain.
    /// </summary>
    private const string GeneratedEmailDomain = "@guest.com";
    private const string GeneratedEmailNameFallback = "guest";
    private const int PhonePartLength = 3;
    /// <summary>
    /// Caps the sanitized name part. The cut is re-trimmed so it never ends on a dot or hyphen.
    /// </summary>
    private const int MaxNamePartLength = 20;

    /// <summary>
    /// Maps the incoming <c>NameText</c> (and optional <c>TableTent</c>) pair into the
    /// canonical <c>FirstName</c> / <c>LastName</c> split the customers table
    /// expects (with TableTent passed through separately).
    /// </summary>
    /// <param name="name">Raw <c>NameText</c> from the inbound request.</param>
    /// <param name="tableTent">Raw <c>TableTent</c> from the inbound request, if present.</param>
    /// <param name="tableTentTargetField">
    /// Configured target field for the table tent: <c>LastName</c> when the value is <c>1</c>,
    /// otherwise <c>FirstName</c>.
    /// </param>
    /// <param name="hasDedicatedTableTentField">
    /// True when the caller already carries a separate <c>TableTent</c> field, so the table
    /// tent is not folded into the name fields.
    /// </param>
    /// <param name="hasSingleParameter">
    /// True when the full name should also carry the table tent prefix.
    /// </param>
    public static CustomerIdentityMappingResult MapCustomerIdentity(
        string? name,
        string? tableTent,
        string? tableTentTargetField,
        bool hasDedicatedTableTentField,
        bool hasSingleParameter)
    {
        // Normalize turns blank or whitespace-only input into null, so every later emptiness check
        // only has to test for null.
        var fullName = Normalize(name);
        var tableTentValue = Normalize(tableTent);
        var target = GetTargetField(tableTentTargetField);

        // The split is taken from the trimmed name before any tent is added. FirstName and
        // LastName therefore never pick up the tent by accident; it is only added by the explicit
        // formatting below.
        var nameParts = SplitName(fullName);
        var firstName = nameParts.FirstName;
        var lastName = nameParts.LastName;

        // Dedicated field mode: the caller owns FirstName, LastName, and TableTent
        // as distinct fields, so the table tent is not folded into the name.
        if (hasDedicatedTableTentField)
        {
            return new CustomerIdentityMappingResult
            {
                FirstName = firstName,
                LastName = lastName,
                TableTent = tableTentValue,
                FullName = fullName,
            };
        }

        // Fold the table tent into the configured name field.
        if (string.IsNullOrEmpty(tableTentValue) is false)
        {
            // With a tent but no name, the tent stands in for the whole identity and LastName
            // stays null, whatever the target field is.
            if (string.IsNullOrEmpty(fullName))
            {
                return new CustomerIdentityMappingResult
                {
                    FirstName = tableTentValue,
                    LastName = null,
                    TableTent = tableTentValue,
                    FullName = tableTentValue,
                };
            }

            // Only the exact value "1" selects LastName. Any other value, including blank, targets
            // FirstName.
            if (target == LastNameTarget)
            {
                // If the name has one word, lastName is null. FormatTableTentWithName then returns
                // the bare tent, so "Ann" with tent "12" gives LastName "12".
                return new CustomerIdentityMappingResult
                {
                    FirstName = firstName,
                    LastName = FormatTableTentWithName(tableTentValue, lastName),
                    TableTent = tableTentValue,
                    FullName = hasSingleParameter
                        ? FormatTableTentWithName(tableTentValue!, fullName)
                        : fullName,
                };
            }

            // Example: name "Ann Lee" with tent "12" gives FirstName "12 - Ann" and LastName
            // "Lee".
            return new CustomerIdentityMappingResult
            {
                FirstName = FormatTableTentWithName(tableTentValue, firstName),
                LastName = lastName,
                TableTent = tableTentValue,
                FullName = hasSingleParameter
                    ? FormatTableTentWithName(tableTentValue!, fullName)
                    : fullName,
            };
        }

        // With no tent there is nothing to fold in, so the plain split is returned.
        return new CustomerIdentityMappingResult
        {
            FirstName = firstName,
            LastName = lastName,
            TableTent = tableTentValue,
            FullName = fullName,
        };
    }

    private static (string? FirstName, string? LastName) SplitName(string? fullName)
    {
        if (string.IsNullOrWhiteSpace(fullName) is true)
        {
            return (null, null);
        }

        // RemoveEmptyEntries absorbs repeated inner spaces. Only the space character splits, so
        // tabs stay inside a word.
        var parts = fullName.Trim()
            .Split(' ', StringSplitOptions.RemoveEmptyEntries);

        // Words after the first are rejoined with single spaces. "Mary Ann  Lee" becomes ("Mary",
        // "Ann Lee").
        return parts.Length switch
        {
            0 => (null, null),
            1 => (parts[0], null),
            _ => (
                parts[0],
                string.Join(" ", parts.Skip(1)))
        };
    }

    private static string? Normalize(string? value)
    {
        if (value is null)
        {
            return null;
        }

        var trimmed = value.Trim();
        return trimmed.Length == 0 ? null : trimmed;
    }

    private static string GetTargetField(string? tableTentTargetField)
    {
        var normalized = Normalize(tableTentTargetField);
        if (string.IsNullOrEmpty(normalized))
        {
            return FirstNameTarget;
        }

        // Compared ordinally after trimming, so " 1 " also selects LastName.
        return normalized == "1" ? LastNameTarget : FirstNameTarget;
    }

    private static string FormatTableTentWithName(string tableTent, string? name)
    {
        if (string.IsNullOrWhiteSpace(name) is true)
        {
            return tableTent;
        }

        return tableTent + TableTentFormatSeparator + name;
    }

    /// <summary>
    /// Generates a unique <c>Name@guest.com</c> email per customer when no email is
    /// supplied. When an email is explicitly provided, it is returned unchanged so real
    /// customer records pass through untouched.
    /// </summary>
    /// <param name="name">Display name (already normalised).</param>
    /// <param name="phone">Phone number (already normalised).</param>
    /// <param name="email">Explicit email; returned unchanged when non-blank.</param>
    public static string GenerateUniqueRandomEmail(string? name, string? phone, string? email)
    {
        // Any non-blank email is returned as given, with no trimming or validation.
        if (string.IsNullOrWhiteSpace(email) is false)
        {
            return email;
        }

        var namePart = SanitizeNameForEmail(name);
        if (namePart.Length == 0)
        {
            namePart = GeneratedEmailNameFallback;
        }

        // Keeps at most the first three ASCII digits of the phone. A missing or digitless phone
        // adds nothing.
        var phonePart = new string((phone ?? string.Empty)
            .Where(char.IsAsciiDigit)
            .Take(PhonePartLength)
            .ToArray());

        // Month/day token plus a 4-digit random suffix so repeat orders
        // still produce distinct emails.
        var dateTimePart = DateTime.Now.ToString("MMdd");
        // The upper bound of Next is exclusive, so the suffix is 1000 to 9998 and always has four
        // digits. Two calls on the same day for the same name and phone can still collide.
        var nonceSuffix = Random.Shared.Next(1000, 9999);
        return namePart + phonePart + dateTimePart + nonceSuffix.ToString() + GeneratedEmailDomain;
    }

    /// <summary>
    /// Returns a string safe to prefix onto a <c>@guest.com</c> guest-email: ASCII
    /// letters, digits, <c>.</c>, and <c>-</c> only (runs of dots / hyphens collapsed into a
    /// single separator, leading / trailing separators stripped, at most
    /// <see cref="MaxNamePartLength"/> characters). Diacritics are folded via Unicode NFD
    /// decomposition; letters that don't decompose are expanded via an explicit map.
    /// </summary>
    /// <param name="name">Raw customer name; may be null or empty.</param>
    /// <remarks>
    /// Names without any usable characters degrade to the empty string and the caller
    /// falls back to <see cref="GeneratedEmailNameFallback"/>.
    /// </remarks>
    private static string SanitizeNameForEmail(string? name)
    {
        if (string.IsNullOrWhiteSpace(name))
        {
            return string.Empty;
        }

        // FormD splits accented letters into a base letter plus combining marks. The loop below
        // drops those marks, so "é" becomes "e".
        var normalised = name.Normalize(NormalizationForm.FormD);
        var firstPass = new StringBuilder(normalised.Length);
        foreach (var character in normalised)
        {
            if (CharUnicodeInfo.GetUnicodeCategory(character) == UnicodeCategory.NonSpacingMark)
            {
                continue;
            }

            // Spaces and all other punctuation fall through to the expansion map and are dropped
            // unless mapped, so "Ann Lee" becomes "AnnLee".
            if (char.IsAsciiLetterOrDigit(character) || character == '.' || character == '-')
            {
                firstPass.Append(character);
                continue;
            }

            var expanded = ExpandNonDecomposableLetter(character);
            if (expanded is not null)
            {
                firstPass.Append(expanded);
            }
        }

        // Each run of two or more dots or hyphens is replaced by its first character. "a.-b"
        // becomes "a.b", and edge separators are then stripped.
        var collapsed = SeparatorRunPattern.Replace(firstPass.ToString(), match => match.Value[..1])
            .Trim(EmailSeparators);

        // The trim after truncation can leave fewer than 20 characters. It can also leave an empty
        // string, which the caller replaces with the fallback.
        return collapsed.Length <= MaxNamePartLength
            ? collapsed
            : collapsed[..MaxNamePartLength].Trim(EmailSeparators);
    }

    /// <summary>
    /// Explicit expansions for the Latin letters that don't decompose under
    /// <see cref="NormalizationForm.FormD"/>. Lower-case variants are kept distinct
    /// from upper-case ones.
    /// </summary>
    private static string? ExpandNonDecomposableLetter(char character) => character switch
    {
        'Ł' => "L",
        'ł' => "l",
        'Ø' => "O",
        'ø' => "o",
        'Ð' or 'Đ' => "D",
        'ð' or 'đ' => "d",
        'ß' => "ss",
        'Æ' => "AE",
        'æ' => "ae",
        'Œ' => "OE",
        'œ' => "oe",
        'Þ' => "Th",
        'þ' => "th",
        _ => null,
    };

    /// <summary>
    /// These are declared after the methods that use them. Static field initializers still run
    /// before first use, so the order does not matter.
    /// </summary>
    private static readonly char[] EmailSeparators = new[] { '.', '-' };
    private static readonly Regex SeparatorRunPattern = new("[.-]{2,}", RegexOptions.Compiled);
}
