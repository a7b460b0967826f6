/*
 * Experiment lifecycle from Draft through Active to Completed, with explicit numbers.
 */
namespace Eldatec.Platform.Contracts.Nge;

public enum ExperimentStatus
{
    Draft = 0,
    Active = 1,
    Completed = 2
}
