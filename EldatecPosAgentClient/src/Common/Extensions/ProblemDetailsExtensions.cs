using System.Collections.Generic;
using System.Text.Json;
using Eldatec.Pos.Agent.Client.Models;
using Eldatec.Pos.Data.Exceptions;

namespace Eldatec.Pos.Agent.Client.Common.Extensions
{
	/// <summary>
	/// Turns a problem reply into a strongly typed connector exception when the service marks it as
	/// such.
	/// </summary>
	internal static class ProblemDetailsExtensions
	{
		public static IPosConnectorException? TryParseAsPosConnectorException(this ProblemDetails problemDetails)
		{
			// Any failure, including malformed Detail JSON or an error in the factory, yields null
			// so the caller falls back to the generic exception.
			try
			{
				// Check if Title indicates a PosConnectorException and Detail contains JSON
				if (problemDetails.Title != "PosConnectorException" || string.IsNullOrEmpty(problemDetails.Detail))
				{
					return null;
				}

				// Try deserializing Detail as JSON to extract type information
				var detailData = JsonSerializer.Deserialize<Dictionary<string, string>>(problemDetails.Detail);

				// Extract the exception type from the detail JSON
				string? exceptionType = detailData?.TryGetValue("PosConnectorExceptionType", out var typeValue) == true ? typeValue : null;

				// Without a "PosConnectorExceptionType" key there is nothing to map.
				if (string.IsNullOrEmpty(exceptionType))
				{
					return null;
				}

				// Use existing factory method to create strongly typed exception
				return PosConnectorExceptionFactory.CreateExceptionFromData(detailData!, exceptionType);
			}
			catch
			{
				return null;
			}
		}
	}
}
