/*
 * Payment intent states, with Unspecified as the default value 0.
 */
namespace Eldatec.Pos.Data;

public enum PaymentIntentStatus
{
    Unspecified,
    Pending,
    Succeeded,
    Failed,
    Cancelled
}
