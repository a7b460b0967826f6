namespace Eldatec.OrderTransformEngine;

public static class OrderUtils
{
    /// <summary>
    /// Finds the root order for the specified item. This function checks the item itself and then recursively searches its modifiers until it finds an item with TransformRulesMetadata.isRoot == true, which identifies it as the root of the order.
    /// </summary>
    /// <param name="lineItem">The item to start the search from.</param>
    public static IOrderSubmissionItemEntityDomainModel? FindRoot(IOrderSubmissionItemEntityDomainModel lineItem)
    {
        // The dynamic cast to bool throws at runtime when isRoot holds a non-boolean value; a null
        // check avoids that for missing flags only.
        if ((lineItem.TransformRulesMetadata != null) && lineItem.TransformRulesMetadata.isRoot != null && (bool) lineItem.TransformRulesMetadata.isRoot)
        {
            return lineItem;
        }
        // Depth-first, so the first root found in modifier order wins; a null Modifiers list
        // throws here.
        foreach (var parentItem in lineItem.Modifiers)
        {
            var root = FindRoot(parentItem);
            if (root != null)
            {
                return root;
            }
        }

        return null;
    }

    public static bool isTruthy(dynamic? value)
    {
        // Null counts as false; any other non-boolean value throws on the cast.
        return value != null && (bool) value;
    }
}
