/*
 * Final activation outcome; values start at 2, so default(0) matches neither member.
 */
namespace Eldatec.Platform.Contracts.Ecm;

public enum UpdateActivationStatus
{
    Failed = 2,
    Completed = 3,
}
