/*
 * Holds one logged event as fifteen string fields, each carrying a JSON name and, for most of
 * them, Azure Cognitive Search index attributes. Make builds an event from a positional list of
 * values in the column order of ToCsvHeader, and ToCsvRecord writes the same fields back in that
 * order as one comma-separated line. Escape, used on the way out, swaps commas, carriage returns
 * and line feeds in free-text fields for the Unicode escape text. Sanatize, used on the way in,
 * turns that text back into the characters. The implicit conversion flattens an event into a
 * NameValueCollection and derives month and year from Instant.
 */
using Azure.Search.Documents.Indexes;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.Text;
using System.Text.Json.Serialization;

namespace Gem.Data
{
    public class Event
    {
        /// <summary>
        /// when it happened
        /// </summary>
        [SearchableField(IsFilterable = true, IsSortable = true)]
        [JsonPropertyName(name: "instant")]
        public string Instant { get; set; }

        /// <summary>
        /// who it happened to
        /// </summary>
        [SearchableField(IsFilterable = true, IsSortable = true, IsFacetable = true)]
        [JsonPropertyName(name: "username")]
        public string UserName { get; set; }

        /// <summary>
        /// who it happened to
        /// </summary>
        [SearchableField(IsFilterable = true, IsSortable = true, IsFacetable = true)]
        [JsonPropertyName(name: "userid")]
        public string UserId { get; set; }

        /// <summary>
        /// the identity of what device the event happened on
        /// </summary>
        [SearchableField(IsFilterable = true, IsSortable = true, IsFacetable = true)]
        [JsonPropertyName(name: "device")]
        public string Device { get; set; }

        /// <summary>
        /// location identifier (a universal 3-segment path)
        /// </summary>
        [JsonPropertyName(name: "application")]
        public string Application { get; set; }

        /// <summary>
        /// location identifier (a universal 3-segment path)
        /// </summary>
        [JsonPropertyName(name: "company")]
        public string Company { get; set; }

        /// <summary>
        /// location identifier (a universal 3-segment path)
        /// </summary>
        [JsonPropertyName(name: "location")]
        public string Location { get; set; }

        /// <summary>
        /// sub-location identifier (a slug which indicates the place on the screen where something happened)
        /// </summary>
        [SearchableField(IsFilterable = true, IsSortable = true, IsFacetable = true)]
        [JsonPropertyName(name: "module")]
        public string Module { get; set; }

        /// <summary>
        /// a broad designation for the area of the product
        /// </summary>
        [SearchableField(IsFilterable = true, IsSortable = true, IsFacetable = true)]
        [JsonPropertyName(name: "category")]
        public string Category { get; set; }

        /// <summary>
        /// an objective description of the event
        /// </summary>
        [SearchableField(IsFilterable = true, IsSortable = true, IsFacetable = true)]
        [JsonPropertyName(name: "type")]
        public string Type { get; set; }

        /// <summary>
        /// An event at the error or warning level is considered to have failed
        /// </summary>
        [SearchableField(IsFilterable = true, IsSortable = true, IsFacetable = true)]
        [JsonPropertyName(name: "severity")]
        public string Severity { get; set; }

        /// <summary>
        /// an optional way to group records together, i.e. the operation id of a rest api method
        /// </summary>
        [SearchableField(IsFilterable = true, IsSortable = true, IsFacetable = true)]
        [JsonPropertyName(name: "token")]
        public string Token { get; set; }

        /// <summary>
        /// short user-friendly description of what happened
        /// </summary>
        [JsonPropertyName(name: "summary")]
        public string Summary { get; set; }

        /// <summary>
        /// detailed information saved as key-value pairs
        /// </summary>
        [JsonPropertyName(name: "data")]
        public string Data { get; set; }

        /// <summary>
        /// unique identifier for the event which is also used as a tie breaker
        /// </summary>
        [SearchableField(IsKey = true, IsHidden = true)]
        [JsonPropertyName(name: "ticks")]
        public string Ticks { get; set; }

        /// <summary>
        /// A new list is built on every read, so callers may change it freely. Each entry matches
        /// the JSON name of a property marked IsFacetable.
        /// </summary>
        public static IEnumerable<string> Filters => new List<string>() {
            "severity",
            "token",
            "category",
            "type",
            "device"
        };

        /// <summary>
        /// Values are read by position: index 0 is application, and so on through index 14, which
        /// is ticks. This is the same order as ToCsvHeader and ToCsvRecord. A shorter list leaves
        /// the missing trailing fields null. For example, ["app", "co"] sets only Application and
        /// Company.
        /// </summary>
        public static Event Make(IReadOnlyList<string> values)
        {
            // Guards against lists shorter than fifteen items by returning null past the end
            // instead of indexing out of range. Present values go through Clean with the given
            // transform.
            string Optional(int index, Func<string, string> action)
            {
                return index >= values.Count ? null : Clean(values[index], action);
            }

            // Only token, username, userid, device, summary and data are unescaped by Sanatize,
            // matching the fields that ToCsvRecord passes through Escape. All other fields are
            // kept as read, apart from trimming.
            return new()
            {
                Application = Optional(0, x => x),
                Company = Optional(1, x => x),
                Location = Optional(2, x => x),
                Module = Optional(3, x => x),
                Category = Optional(4, x => x),
                Type = Optional(5, x => x),
                Severity = Optional(6, x => x),
                Token = Optional(7, Sanatize),
                Instant = Optional(8, x => x),
                UserName = Optional(9, Sanatize),
                UserId = Optional(10, Sanatize),
                Device = Optional(11, Sanatize),
                Summary = Optional(12, Sanatize),
                Data = Optional(13, Sanatize),
                Ticks = Optional(14, x => x)
            };
        }

        /// <summary>
        /// A null or empty value becomes null. Otherwise the value is trimmed before the transform
        /// runs, so a value of only spaces becomes an empty string, not null.
        /// </summary>
        internal static string Clean(string value, Func<string, string> action)
        {
            return string.IsNullOrEmpty(value) ? null : action(value.Trim());
        }

        /// <summary>
        /// Reverses Escape by turning the six-character escape sequences from Unicode back into a
        /// comma, CR and LF. This lets free text that had commas or line breaks survive one CSV
        /// line.
        /// </summary>
        internal static string Sanatize(string value)
        {
            return value
                .Replace(Unicode.Comma, ",")
                .Replace(Unicode.Cr, "\r")
                .Replace(Unicode.Lf, "\n");
        }

        /// <summary>
        /// Column names and order here must stay in step with the index positions in Make and the
        /// append order in ToCsvRecord.
        /// </summary>
        public static string ToCsvHeader => "application,company,location,module,category,type,severity,token,instant,username,userid,device,summary,data,ticks";

        public string ToCsvRecord()
        {
            // Each field is emitted followed by a comma. A null or empty field contributes only
            // the comma, which keeps later columns in their positions.
            string Make(string value, Func<string, string> action)
            {
                return string.IsNullOrEmpty(value) ? "," : $"{action(value)},";
            }

            var builder = new StringBuilder();
            // The final TrimEnd removes the last separator along with the commas of any empty
            // trailing fields. An event with only Application set to "a" yields "a", not "a"
            // followed by fourteen commas. Make reads such a short line back as nulls for the
            // missing positions.
            return builder
                .Append(Make(Application, x => x))
                .Append(Make(Company, x => x))
                .Append(Make(Location, x => x))
                .Append(Make(Module, x => x))
                .Append(Make(Category, x => x))
                .Append(Make(Type, x => x))
                .Append(Make(Severity, x => x))
                .Append(Make(Token, Escape))
                .Append(Make(Instant, x => x))
                .Append(Make(UserName, Escape))
                .Append(Make(UserId, Escape))
                .Append(Make(Device, Escape))
                .Append(Make(Summary, Escape))
                .Append(Make(Data, Escape))
                .Append(Make(Ticks, x => x))
                .ToString().TrimEnd(',');
        }

        /// <summary>
        /// Replaces each comma, CR and LF with literal backslash-u text from Unicode, so the value
        /// can neither split a CSV column nor break the line. Sanatize undoes this on read.
        /// </summary>
        internal static string Escape(string value)
        {
            return value
                .Replace(",", Unicode.Comma)
                .Replace("\r", Unicode.Cr)
                .Replace("\n", Unicode.Lf);
        }

        /// <summary>
        /// Instant is not copied as-is. It is parsed with the current culture, and if it is null or
        /// cannot be parsed, the current UTC time is used instead. Only the month and year of the
        /// result go into the collection.
        /// </summary>
        public static implicit operator NameValueCollection(Event @this)
        {
            if (!DateTime.TryParse(@this.Instant, CultureInfo.CurrentCulture, DateTimeStyles.None, out var result))
            {
                result = DateTime.UtcNow;
            }

            // Month is zero-padded to two digits with invariant digits, so March gives "03". Year
            // is written without padding.
            return new NameValueCollection
            {
                ["application"] = @this.Application,
                ["company"] = @this.Company,
                ["location"] = @this.Location,
                ["module"] = @this.Module,
                ["category"] = @this.Category,
                ["type"] = @this.Type,
                ["severity"] = @this.Severity,
                ["token"] = @this.Token,
                ["username"] = @this.UserName,
                ["userid"] = @this.UserId,
                ["device"] = @this.Device,
                ["summary"] = @this.Summary,
                ["data"] = @this.Data,
                ["month"] = result.Month.ToString(CultureInfo.InvariantCulture).PadLeft(2, '0'),
                ["year"] = result.Year.ToString(CultureInfo.InvariantCulture),
                ["ticks"] = @this.Ticks
            };
        }

        /// <summary>
        /// The trailing Z is literal text, and the value is not converted to UTC here, so the clock
        /// fields are written as the DateTime holds them. Milliseconds use three digits, so 5 ms
        /// prints as ".005".
        /// </summary>
        public static string ToIso8601(DateTime value)
        {
            return value.ToString("yyyy-MM-ddTHH:mm:ss.fffZ");
        }

        /// <summary>
        /// Each constant is escaped C# text: a backslash followed by "u" and four hex digits, not
        /// the character itself. These are the markers that Escape writes and Sanatize reads back.
        /// </summary>
        public static class Unicode
        {
            public const string Comma = "\\u002c";
            public const string Quote = "\\u0022";
            public const string Cr = "\\u000d";
            public const string Lf = "\\u000a";
        }

        /// <summary>
        /// Shared string values for the Category, Severity and Type fields. They are grouped by the
        /// field they are meant for.
        /// </summary>
        public static class Keyword
        {
            public static class Category
            {
                /// <summary>
                /// Lower-case names of product areas, used as the Category value of an event.
                /// </summary>
                public const string Email = "email";
                public const string Discount = "discount";
                public const string Menu = "menu";
                public const string Order = "order";
                public const string Loyalty = "loyalty";
                public const string Payment = "payment";
                public const string Sms = "sms";
                public const string System = "system";
                public const string Tip = "tip";
                public const string Upsell = "upsell";
            }
            /// <summary>
            /// Info maps to the full word "information". Per the Severity property's note, the
            /// error and warning levels mark an event as failed.
            /// </summary>
            public static class Severity
            {
                public const string Debug = "debug";
                public const string Error = "error";
                public const string Warning = "warning";
                public const string Info = "information";
            }
            public static class Type
            {
                /// <summary>
                /// Most actions come as a present-tense and past-tense pair, for example create and
                /// created. This lets a type record either a request or its outcome.
                /// </summary>
                public const string Bounce = "bounce";
                public const string Bounced = "bounced";
                public const string Cancel = "cancel";
                public const string Canceled = "canceled";
                public const string Change = "change";
                public const string Changed = "changed";
                public const string Click = "click";
                public const string Clicked = "clicked";
                public const string Confirm = "confirm";
                public const string Confirmed = "confirmed";
                public const string Completed = "completed";
                public const string Close = "confirm";
                public const string Closed = "confirmed";
                public const string Create = "create";
                public const string Created = "created";
                public const string Exception = "exception";
                public const string Defer = "defer";
                public const string Deferred = "deferred";
                public const string Delete = "delete";
                public const string Denied = "denied";
                public const string Deny = "deny";
                public const string Deleted = "deleted";
                public const string Delivered = "delivered";
                public const string Drop = "drop";
                public const string Dropped = "dropped";
                public const string Open = "open";
                public const string Opened = "opened";
                public const string Request = "request";
                public const string Reject = "reject";
                public const string Rejected = "rejected";
                public const string Subscribe = "subscribe";
                public const string Subscribed = "subscribed";
                public const string Unsubscribe = "unsubscribe";
                public const string Unsubscribed = "unsubscribed";
            }
        }
    }
}
