/*
 * Demo features of a location with no Flags attribute; Loyalty (3) equals Pos|Payment, so values
 * are single choices.
 */
using System.ComponentModel.DataAnnotations;

namespace Eldatec.Platform.Contracts.Nge;

public enum LocationDemoFeaturesEnum
{
    None = 0,
    Pos = 1,
    Payment = 2,
    Loyalty = 3,
}
