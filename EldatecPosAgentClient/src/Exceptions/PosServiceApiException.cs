/*
 * Exception carrying a ProblemDetails error's title, detail and resolved status code; its message
 * is Detail, or Title when Detail is null.
 */
using System;
using System.Net;
using Eldatec.Pos.Agent.Client.Models;

namespace Eldatec.Pos.Agent.Client.Exceptions
{
	public class PosServiceApiException : Exception
	{
		public string? Title { get; private set; }
		public HttpStatusCode StatusCode { get; private set; }
		public string? Detail { get; private set; }

		/// <summary>
		/// An empty Detail still beats Title, since only null falls through.
		/// </summary>
		public PosServiceApiException(ProblemDetails problemDetailsResponse) : base(
		problemDetailsResponse.Detail ?? problemDetailsResponse.Title)
		{
			this.Title = problemDetailsResponse.Title;
			this.StatusCode = problemDetailsResponse.StatusCode;
			this.Detail = problemDetailsResponse.Detail;
		}
	}

}
