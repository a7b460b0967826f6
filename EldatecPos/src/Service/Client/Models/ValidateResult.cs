/*
 * Collects validation outcomes behind a success flag that defaults to false.
 */
namespace Eldatec.Pos.Service.Client.Models;

public record ValidateResult
{
    public bool IsSuccessful { get; init; } = false;

    public List<SnapshotValidationResult> Validations { get; init; } = [];

    /// <summary>
    /// Lazily yields the entries whose status is anything other than Success.
    /// </summary>
    public IEnumerable<SnapshotValidationResult> FailedValidations()
    {
        return Validations.Where(s => s.Status is not SnapshotValidationStatus.Success);
    }
}
