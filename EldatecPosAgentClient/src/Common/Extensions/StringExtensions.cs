/*
 * Reads a body as ProblemDetails with default, case-sensitive options; any parse failure,
 * including empty text, returns null.
 */
using System.Text.Json;
using Eldatec.Pos.Agent.Client.Models;

namespace Eldatec.Pos.Agent.Client.Common.Extensions
{
	internal static class StringExtensions
	{
		public static ProblemDetails? TryParseAsProblemDetails(this string jsonResponse)
		{
			try
			{
				return JsonSerializer.Deserialize<ProblemDetails>(jsonResponse);
			}
			catch
			{
				return null;
			}
		}
	}
}
