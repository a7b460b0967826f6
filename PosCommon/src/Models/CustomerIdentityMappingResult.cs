namespace Pos.Common.Models;

/// <summary>
/// Result of customer identity mapping
/// </summary>
public class CustomerIdentityMappingResult
{
    /// <summary>
    /// First name extracted from identity fields
    /// </summary>
    public string? FirstName { get; set; }

    /// <summary>
    /// Last name extracted from identity fields
    /// </summary>
    public string? LastName { get; set; }

    /// <summary>
    /// Table/tent number extracted from identity fields
    /// </summary>
    public string? TableTent { get; set; }

    /// <summary>
    /// Consolidated full name field
    /// </summary>
    public string? FullName { get; set; }
}
