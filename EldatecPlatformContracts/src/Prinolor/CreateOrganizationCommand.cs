/*
 * Input for creating an organization, checked by DataAnnotations: name, type, optional address and
 * contact details, contacts and a weekly day-and-time setting.
 */
using Eldatec.Platform.Contracts.Prinolor.Common;
using System.ComponentModel.DataAnnotations;

namespace Eldatec.Platform.Contracts.Prinolor;
public record CreateOrganizationCommand()
{
	/// <summary>
	/// An empty string fails Required, and a name such as "ab" fails MinLength(3).
	/// </summary>
	[Required]
	[MinLength(3)]
	public string Name { get; set; }= string.Empty;

	public string? ParentOrganizationId { get; set; }

	[Required]
	public OrganizationType OrganizationType { get; set; }

	public OrganizationStatus? Status { get; set; }
	public string? Address1 { get; set; }
	public string? Address2 { get; set; }
	public string? City { get; set; }
	public string? State { get; set; }
	public string? ZipCode { get; set; }
	public string? Country { get; set; }
	public Coordinates? Coordinates { get; set; }
	public string? CountryCode { get; set; }
	/// <summary>
	/// Phone and EmailAddress accept null, so they only check values that are set.
	/// </summary>
	[Phone]
	public string? PhoneNumber { get; set; }
	[EmailAddress]
	public string? Email { get; set; }
	public string? TimeZone { get; set; }
	public string? LocaleCode { get; set; }

	public List<CreateOrganizationContact> Contacts { get; set; } = [];

	/// <summary>
	/// These three are plain ints with no range attributes, so validation accepts any number here.
	/// </summary>
	public int DayOfWeek { get; set; }

	public int Hour { get; set; }

	public int Minutes { get; set; }
}
