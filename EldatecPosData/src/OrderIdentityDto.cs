/*
 * Who placed an order: contact details, optional identity checks, billing address, staff id,
 * referral source, tokens, marketing opt-in and table-tent fields. Name, Email and Phone start as
 * empty strings. Several nullable strings also start empty, so their absence reads as "", while an
 * explicit JSON null gives null.
 */
using System.Text.Json.Serialization;

namespace Eldatec.Pos.Data;

public class OrderIdentityDto
    {
        [JsonPropertyName("name")] public string Name { get; set; } = string.Empty;

        [JsonPropertyName("email")] public string Email { get; set; } = string.Empty;

        [JsonPropertyName("phone")] public string Phone { get; set; } = string.Empty;

        [JsonPropertyName("lastFourSsn")] public string? LastFourSsn { get; set; }

        /// <summary>
        /// Nullable, so an absent key stays null. System.Text.Json reads ISO 8601 text into it.
        /// </summary>
        [JsonPropertyName("dateOfBirth")] public DateTime? DateOfBirth { get; set; }

        [JsonPropertyName("billingAddress")] public AddressDto? BillingAddress { get; set; }

        [JsonPropertyName("staffUserId")] public string? StaffUserId { get; set; }

        [JsonPropertyName("governmentSponsoredProgramParticipation")]
        public string? GovernmentSponsoredProgramParticipation { get; set; }

        [JsonPropertyName("referralSource")] public string? ReferralSource { get; set; }

        /// <summary>
        /// Declared nullable but initialized to empty: a missing key yields "", while an explicit
        /// null yields null.
        /// </summary>
        [JsonPropertyName("orderToken")] 
        public string? OrderToken { get; set; } = string.Empty;

        [JsonPropertyName("orderAuthToken")]
        public string? OrderAuthToken { get; set; }

        /// <summary>
        /// Plain bool, so an absent key reads as false.
        /// </summary>
        [JsonPropertyName("guestOptInToSmsMarketing")]
        public bool GuestOptInToSmsMarketing { get; set; }

        [JsonPropertyName("tableTent")] public string? TableTent { get; set; } = string.Empty;

        [JsonPropertyName("orderIdPrefix")] public string? OrderIdPrefix { get; set; } = string.Empty;

        [JsonPropertyName("tableTentFieldMapping")]
        public string? TableTentFieldMapping { get; set; } = string.Empty;
    }
