/*
 * Holds the JSON reply to a sign-in step, with each property mapped to a camelCase key for
 * Json.NET. It carries a success flag, the next operation or redirect, the signed-in user and
 * organization identity, and any error text.
 */
using Newtonsoft.Json;

namespace Pos.Oracle.Simphony.Gen2.Core.Models.Simphony
{
    public class SimphonySignInDetails
    {
        [JsonProperty("nextOp")]
        public string NextOp { get; set; }

        /// <summary>
        /// An absent success key leaves false, the same as an explicit failure.
        /// </summary>
        [JsonProperty("success")]
        public bool Success { get; set; }

        [JsonProperty("redirectUrl")]
        public string RedirectUrl { get; set; }

        [JsonProperty("userName")]
        public string UserName { get; set; }

        [JsonProperty("emailAddress")]
        public string EmailAddress { get; set; }

        [JsonProperty("orgName")]
        public string OrgName { get; set; }

        [JsonProperty("opUserId")]
        public string OpUserId { get; set; }

        [JsonProperty("orgId")]
        public string OrgId { get; set; }

        [JsonProperty("tenantId")]
        public string TenantId { get; set; }

        [JsonProperty("pwdResetToken")]
        public string PwdResetToken { get; set; }

        [JsonProperty("error")]
        public string Error { get; set; }
    }
}
