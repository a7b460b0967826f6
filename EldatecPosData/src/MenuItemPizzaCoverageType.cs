/*
 * Parts of a pizza a topping covers: full, left or right.
 */
namespace Eldatec.Pos.Data;

public enum MenuItemPizzaCoverageType
{
    Full,
    Left,
    Right,
}
