/*
 * Base for the lookup handles. It holds its MenuContext only weakly, so the context must be kept
 * alive elsewhere, and any access after it is collected throws.
 */
namespace Eldatec.MenuTransformEngine;

public abstract class MenuContextModel
{
    private readonly WeakReference<MenuContext> _menuContext;

    public MenuContextModel(MenuContext menuContext)
    {
        _menuContext = new WeakReference<MenuContext>(menuContext);
    }

    public MenuContext GetMenuContext()
    {
        if (_menuContext.TryGetTarget(out var result)) return result;

        throw new Exception("Menu context cannot be null here");
    }
}
