/*
 * Chooses whether a default modifier's price is added to the total or left out of it.
 */
namespace Eldatec.Pos.Data;

public enum DefaultModifierPricingBehavior
{
    AddDefaultModifierPrice,
    ExcludeDefaultModifierPrice,
}
