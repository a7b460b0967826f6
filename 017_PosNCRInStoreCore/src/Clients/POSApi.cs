using System;
using System.Security.Cryptography;
using System.Text.Json;
using static System.String;

namespace Pos.NCR.InStore.Core.Clients
{
    /// <summary>
    /// Access token and date sent as request headers.
    /// </summary>
    public record NCRRequestHeaders(string AccessToken, string Date);

    public record NcrAuthorizationResponse()
    {
        public string Token { get; set; }
    }
}
