/*
 * Pizza-specific roles of a modifier group, with Unknown as the default value 0.
 */
namespace Eldatec.Pos.Data;

public enum ModifierGroupPizzaSpecificType
{
    Unknown,
    Crust,
    Sauce,
    Topping,
    Coverage,
    Size,
}
