namespace Eldatec.Platform.Client.Common.Http;

/// <summary>
/// String representations of the HTTP verbs used by the client.
/// </summary>
internal static class HttpMethods {
	#region Constant Members

	/// <summary>
	/// Literal string representation of the HTTP <c>GET</c> method.
	/// </summary>
	public static readonly string GET = "GET";

	/// <summary>
	/// Literal string representation of the HTTP <c>POST</c> method.
	/// </summary>
	public static readonly string POST = "POST";

	/// <summary>
	/// Literal string representation of the HTTP <c>PUT</c> method.
	/// </summary>
	public static readonly string PUT = "PUT";

	/// <summary>
	/// Literal string representation of the HTTP <c>DELETE</c> method.
	/// </summary>
	public static readonly string DELETE = "DELETE";
	#endregion
}
