/*
 * The contract for models that carry an open-ended ExpandoObject metadata bag for rules.
 */
using System.Dynamic;

namespace Eldatec.MenuTransformEngine
{
    public interface IExtendableDomainModel
    {
       ExpandoObject TransformRulesMetadata { get; set; }   
    }
}
