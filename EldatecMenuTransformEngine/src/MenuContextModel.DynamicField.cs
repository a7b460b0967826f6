/*
 * Holds one read-only dynamic context field, registered as a custom rule type.
 */
using System.Dynamic;

namespace Eldatec.MenuTransformEngine
{
    public class MenuContextModel
    {
        public readonly dynamic MenuContext;
    }
}
