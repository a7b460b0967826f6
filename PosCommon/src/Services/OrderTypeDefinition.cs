namespace Pos.Common.Services;

/// <summary>
/// Single source of truth for an order-type id whose value lives PER-BUSINESS,
/// inside <c>ticket.menu-metadata.display-metadata.pos-data.definitions</c>.
/// </summary>
public readonly record struct OrderTypeDefinition(int Mapped, int Fallback)
{
    public int For(string posData)
    {
        // When both ids are equal the answer is the same either way, so the menu data is never
        // parsed.
        if (Mapped == Fallback)
            return Fallback;

        var defs = MenuItemDefinitionPosData.ReadDefinitions(posData);
        // A missing or unreadable definitions list falls back rather than trusting the mapped id.
        return defs is not null && defs.Contains(Mapped) ? Mapped : Fallback;
    }
}
