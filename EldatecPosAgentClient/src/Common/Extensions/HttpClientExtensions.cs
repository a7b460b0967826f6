/*
 * Extension methods on HttpClient that send JSON POST, PUT and GET requests and turn the response
 * body back into typed objects using one shared set of serializer options. The two-type-parameter
 * POST overload maps failure bodies to typed exceptions. It first reads the body as ProblemDetails
 * through TryParseAsProblemDetails, then asks TryParseAsPosConnectorException for a known
 * exception, and only then falls back to PosServiceApiException or HttpRequestException. The other
 * methods turn any non-success status into an HttpRequestException that carries the reason phrase,
 * the raw body and the status code. Only the POST overloads accept per-request headers.
 */
using System;
using System.Net.Http;
using System.Net.Http.Json;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using Eldatec.Pos.Agent.Client.Common;
using Eldatec.Pos.Agent.Client.Exceptions;
using Eldatec.Pos.Agent.Client.Models;

namespace Eldatec.Pos.Agent.Client.Common.Extensions
{
	using Eldatec.Pos.Data.Exceptions;

	internal static class HttpClientExtensions
	{
		/// <summary>
		/// Used by every serialize and deserialize call here except the object-body POST: names are
		/// read case-insensitively and written in camelCase, and null properties are left out of
		/// request bodies.
		/// </summary>
		private static JsonSerializerOptions JsonOptions = new JsonSerializerOptions
		{
			PropertyNameCaseInsensitive = true,
			DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull,
			PropertyNamingPolicy = JsonNamingPolicy.CamelCase
		};

		public static async Task<KResponse> PostAsJsonAsync<TRequest, KResponse>(this HttpClient @this, Uri uri, TRequest request, ClientRequestHeaders? headers = null)
			where TRequest : class
			where KResponse : class
		{
			// Headers go on this request only; the client's default headers stay as they are.
			using var requestMessage = new HttpRequestMessage(HttpMethod.Post, uri);
			// A null headers argument becomes an empty map, so nothing is added; a content header
			// name such as Content-Type throws here, because request headers cannot hold content
			// headers.
			foreach (var header in headers ?? new ClientRequestHeaders())
			{
				requestMessage.Headers.Add(header.Key, header.Value);
			}

			requestMessage.Content = new StringContent(JsonSerializer.Serialize(request, JsonOptions), Encoding.UTF8, "application/json");
			var response = await @this.SendAsync(requestMessage).ConfigureAwait(false);

			if (!response.IsSuccessStatusCode)
			{
				// The body is read once and reused by both the ProblemDetails attempt and the
				// plain-text fallback.
				var errorResponse = await response.Content.ReadAsStringAsync();

				// Try to parse as ProblemDetails
				var problemDetails = errorResponse.TryParseAsProblemDetails();
				// Any JSON object body reaches this branch, since unmatched properties are
				// ignored; an empty or non-JSON body yields null and skips it.
				if (problemDetails != null)
				{
					// Check for known PosConnectorException types in the Detail field
					var posConnectorException = problemDetails.TryParseAsPosConnectorException();
					if (posConnectorException != null)
					{
						// Throw strongly-typed exception directly for known PosConnector types
						if (posConnectorException is Exception exception)
						{
							throw exception;
						}
					}

					// Fall back to generic ProblemDetails exception for unknown types
					throw new PosServiceApiException(problemDetails);
				}

				// If not ProblemDetails format, throw with original response
				if (!string.IsNullOrEmpty(errorResponse))
				{
					// The raw body becomes the message, and unlike the other helpers no status
					// code is attached.
					throw new HttpRequestException(errorResponse);
				}

				// Fall back to standard exception for non-ProblemDetails errors
				response.EnsureSuccessStatusCode();
			}

			// A success body of JSON null returns null, and an empty body makes the deserializer
			// throw JsonException.
			return JsonSerializer.Deserialize<KResponse>(await response.Content.ReadAsStringAsync(), JsonOptions);
		}

		public static async Task<T> PostAsJsonAsync<T>(this HttpClient @this, Uri uri, ClientRequestHeaders? headers = null)
			where T : class
		{
			// Headers go on this request only; the client's default headers stay as they are.
			using var requestMessage = new HttpRequestMessage(HttpMethod.Post, uri);
			foreach (var header in headers ?? new ClientRequestHeaders())
			{
				requestMessage.Headers.Add(header.Key, header.Value);
			}

			HttpResponseMessage response = await @this.SendAsync(requestMessage).ConfigureAwait(false);

			if (!response.IsSuccessStatusCode)
			{
				var errorResponse = await response.Content.ReadAsStringAsync();
				// Example: a 404 with reason phrase Not Found and body missing gives "Reason:Not
				// Found. Error Message:missing", with StatusCode set to NotFound.
				throw new HttpRequestException($"Reason:{response.ReasonPhrase}. Error Message:{errorResponse}", null, response.StatusCode);
			}

			return JsonSerializer.Deserialize<T>(await response.Content.ReadAsStringAsync(), JsonOptions);
		}

		/// <summary>
		/// Goes through PutAsync, so only the client's default headers are sent and errors get no
		/// ProblemDetails handling.
		/// </summary>
		public static async Task<KResponse> PutAsJsonAsync<TRequest, KResponse>(this HttpClient @this, Uri uri, TRequest request)
			where TRequest : class
			where KResponse : class
		{
			var content = new StringContent(JsonSerializer.Serialize(request, JsonOptions), Encoding.UTF8, "application/json");
			var response = await @this.PutAsync(uri, content).ConfigureAwait(false);

			if (!response.IsSuccessStatusCode)
			{
				var errorResponse = await response.Content.ReadAsStringAsync();
				throw new HttpRequestException($"Reason:{response.ReasonPhrase}. Error Message:{errorResponse}", null, response.StatusCode);
			}

			return JsonSerializer.Deserialize<KResponse>(await response.Content.ReadAsStringAsync(), JsonOptions);
		}

		/// <summary>
		/// T has no class constraint here, so value types can be read too.
		/// </summary>
		public static async Task<T> GetAsJsonAsync<T>(this HttpClient @this, Uri uri)
		{
			var response = await @this.GetAsync(uri).ConfigureAwait(false);
			if (!response.IsSuccessStatusCode)
			{
				var errorResponse = await response.Content.ReadAsStringAsync();
				throw new HttpRequestException($"Reason:{response.ReasonPhrase}. Error Message:{errorResponse}", null, response.StatusCode);
			}

			return JsonSerializer.Deserialize<T>(await response.Content.ReadAsStringAsync(), JsonOptions);
		}

		/// <summary>
		/// Returns the body text as is; JsonOptions plays no part.
		/// </summary>
		public static async Task<string> GetAsStringAsync(this HttpClient @this, Uri uri)
		{
			var response = await @this.GetAsync(uri).ConfigureAwait(false);
			if (!response.IsSuccessStatusCode)
			{
				var errorResponse = await response.Content.ReadAsStringAsync();
				throw new HttpRequestException($"Reason:{response.ReasonPhrase}. Error Message:{errorResponse}", null, response.StatusCode);
			}

			return await response.Content.ReadAsStringAsync();
		}

		public static async Task PostAsJsonAsync(this HttpClient @this, Uri uri, object? requestBody, ClientRequestHeaders? headers = null)
		{
			// Headers go on this request only; the client's default headers stay as they are.
			using var requestMessage = new HttpRequestMessage(HttpMethod.Post, uri);
			foreach (var header in headers ?? new ClientRequestHeaders())
			{
				requestMessage.Headers.Add(header.Key, header.Value);
			}

			// A null body sends the POST with no content; otherwise JsonContent serializes it with
			// its own web defaults rather than JsonOptions, so null properties are written.
			requestMessage.Content = requestBody != null ? JsonContent.Create(requestBody) : null;
			var response = await @this.SendAsync(requestMessage).ConfigureAwait(false);
			if (!response.IsSuccessStatusCode)
			{
				var errorResponse = await response.Content.ReadAsStringAsync();
				throw new HttpRequestException($"Reason:{response.ReasonPhrase}. Error Message:{errorResponse}", null, response.StatusCode);
			}
		}
	}
}
