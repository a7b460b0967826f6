/*
 * Whether a reward applies to the whole order or to one item.
 */
namespace Eldatec.Pos.Data;

public enum RewardLevelDto
{
    Order,
    Item
}
