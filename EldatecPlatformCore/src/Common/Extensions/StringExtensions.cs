using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Globalization;
using System.IdentityModel.Tokens.Jwt;
using System.IO;
using System.Text;
using System.Text.Json;
using System.Text.RegularExpressions;

namespace Eldatec.Platform.Core.Common.Extensions
{
	/// <summary>
	/// 	Provides extension methods for the <see cref="string"/> class.
	/// </summary>
	public static class StringExtensions
	{
		/// <summary>
		/// 	Converts a string to a <see cref="MemoryStream"/>.
		/// </summary>
		/// <param name="this">The string to convert.</param>
		/// <returns>A <see cref="MemoryStream"/> representing the string.</returns>
		public static MemoryStream ToMemoryStream(this string @this)
			=> new MemoryStream(Encoding.UTF8.GetBytes(@this));

		/// <summary>
		/// 	Converts an object to Base64 string.
		/// </summary>
		/// <typeparam name="T">The type of the object.</typeparam>
		/// <param name="obj">The object to convert.</param>
		/// <returns>A Base64 encoded string representation of the object.</returns>
		public static string ToBase64String<T>(this T obj)
			=> Convert.ToBase64String(Encoding.UTF8.GetBytes(JsonSerializer.Serialize(obj)));

		/// <summary>
		/// 	Converts a Base64 string to an object of type <typeparamref name="T"/>.
		/// </summary>
		/// <typeparam name="T">The type to convert to.</typeparam>
		/// <param name="value">The Base64 string to convert.</param>
		/// <returns>An object of type <typeparamref name="T"/> deserialized from the Base64 string.</returns>
		public static T? FromBase64String<T>(this string value)
			=> JsonSerializer.Deserialize<T?>(Convert.FromBase64String(value));

		/// <summary>
		/// 	Serializes an object to a JSON string.
		/// </summary>
		public static string Serialize<T>(this T obj, JsonSerializerOptions? options = null)
			=> JsonSerializer.Serialize(obj, options);

		/// <summary>
		/// 	Deserializes a JSON string to an object of type <typeparamref name="T"/>.
		/// </summary>
		public static T? Deserialize<T>(this string value, JsonSerializerOptions? options = null)
			=> JsonSerializer.Deserialize<T>(value, options);

		/// <summary>
		/// 	Determines whether a string is null or empty.
		/// </summary>
		/// <param name="value">The string to check.</param>
		/// <returns><c>true</c> if the string is null or empty; otherwise, <c>false</c>.</returns>
		public static bool IsNullOrEmpty(this string value)
			=> string.IsNullOrWhiteSpace(value);

		/// <summary>
		/// 	Determines whether a string is not null or empty.
		/// </summary>
		/// <param name="value">The string to check.</param>
		/// <returns><c>true</c> if the string is not null or empty; otherwise, <c>false</c>.</returns>
		public static bool HasValue(this string value)
			=> !string.IsNullOrWhiteSpace(value);

		/// <summary>
		/// 	Converts a string to a <see cref="DateTimeOffset"/>.
		/// </summary>
		/// <param name="value">The string to convert.</param>
		/// <returns>A <see cref="DateTimeOffset"/> representing the string, or the current UTC time if parsing fails.</returns>
		public static DateTimeOffset ToDateTimeOffset(this string value)
		{
			// Parsing uses the current culture. Text that cannot be parsed yields the time of the
			// call instead of an exception.
			if (!DateTimeOffset.TryParse(value, out var result))
				return DateTimeOffset.UtcNow;

			return result;
		}

		/// <summary>
		/// 	Reads the content of a <see cref="Stream"/> as a string.
		/// </summary>
		/// <param name="stream">The stream to read from.</param>
		/// <returns>The content of the stream as a string, or an empty string if the stream is null.</returns>
		public static string ReadContent(this Stream stream)
		{
			if (stream == null)
				return string.Empty;

			// Rewinding first means content that was already read, for example by earlier
			// middleware, is still returned in full.
			if (stream.CanSeek)
				stream.Seek(0, SeekOrigin.Begin);

			// leaveOpen keeps the caller owning the stream, so disposing the reader does not close
			// it.
			using (var reader = new StreamReader(stream, leaveOpen: true))
			{
				var result = reader.ReadToEnd();

				// Rewinding again lets the next reader of the same stream see the whole content.
				// Non-seekable streams stay at their end.
				if (stream.CanSeek)
					stream.Seek(0, SeekOrigin.Begin);

				return result;
			}
		}

		/// <summary>
		/// 	Encodes special characters in a string to their Unicode escape sequences.
		/// </summary>
		/// <param name="this">The string to encode.</param>
		/// <returns>The encoded string with Unicode escape sequences.</returns>
		public static string EncodeUnicode(this string @this)
			=> Regex.Replace(@this, @"[!@#$%^&*(),.?""{}|<>\r\n]",
				match =>
				{
					var c = match.Value[0];

					return $"\\u{(int)c:X4}";
				});

		/// <summary>
		/// 	Decodes Unicode escape sequences in a string back to their original characters.
		/// </summary>
		/// <param name="this">The string to decode.</param>
		/// <returns>The decoded string.</returns>
		public static string DecodeUnicode(this string @this)
			=> Regex.Replace(@this, @"\\u(?<code>[0-9a-fA-F]{4})",
				match =>
				{
					var code = match.Groups["code"].Value;
					var c = (char)int.Parse(code, NumberStyles.HexNumber);

					return c.ToString();
				});

		/// <summary>
		/// 	Trims and converts the string to lowercase.
		/// </summary>
		/// <param name="this">The string to shrink.</param>
		/// <returns>The shrunk string.</returns>
		public static string Shrink(this string @this)
			=> @this.Trim().ToLower(CultureInfo.InvariantCulture);

		/// <summary>
		/// 	Parses a string to an enum of type <typeparamref name="TEnum"/>.
		/// </summary>
		/// <typeparam name="TEnum">The enum type to parse to.</typeparam>
		/// <param name="value">The string value to parse.</param>
		/// <returns>The enum value parsed from the string, or the default value of <typeparamref name="TEnum"/> if parsing fails.</returns>
		public static TEnum Parse<TEnum>(this string value)
			where TEnum : struct
		{
			// Matching ignores case, and numeric text is accepted as well. Unparseable input gives
			// default(TEnum), the member with value 0 if one exists.
			if (!Enum.TryParse<TEnum>(value, true, out var result))
				return default(TEnum);

			return result;
		}

		/// <summary>
		/// 	Converts a JWT token string to a dictionary of claims.
		/// </summary>
		/// <param name="token">The JWT token string.</param>
		/// <returns>A dictionary of claims extracted from the token.</returns>
		public static IDictionary<string, string> ToClaimsDictionary(this string token)
		{
			var claims = ImmutableDictionary<string, string>.Empty;
			var jwt = new JwtSecurityTokenHandler();

			// Text that is not in token form gives an empty, immutable dictionary rather than an
			// exception.
			if (!jwt.CanReadToken(token))
				return claims;

			// Claims are read as they stand. No signature or lifetime check happens here.
			var jwtObject = jwt.ReadJwtToken(token);
			var dictionary = new Dictionary<string, string>();

			// Claim types can repeat in a token. The later value overwrites the earlier one, so
			// only the last value of each type is kept.
			foreach (var claim in jwtObject.Claims)
				dictionary[claim.Type] = claim.Value;

			return dictionary;
		}
	}
}
