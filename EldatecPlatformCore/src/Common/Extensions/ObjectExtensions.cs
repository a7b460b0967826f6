/*
 * Compares two objects of the same runtime type by reflection and collects property-level
 * differences into a DeltaResults. GenerateDelta checks the inputs and turns any exception into
 * ErrorMessage. CompareObjects walks public readable non-indexed properties: it records simple
 * values directly, hands collections to CompareCollections, and recurses into other objects,
 * building dotted paths such as "Address.City". One deltas list is passed down through the whole
 * recursion and fills in property order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Eldatec.Platform.Core.Common.Extensions
{
    public static class ObjectExtensions
    {
        public static DeltaResults GenerateDelta(this object oldObj, object newObj)
        {
            try
            {
                // A null input or a type mismatch is reported through ErrorMessage with an empty
                // Deltas list, not by throwing.
                if (oldObj == null || newObj == null)
                    return new DeltaResults { ErrorMessage = "Cannot compare null objects" };

                var oldType = oldObj.GetType();
                var newType = newObj.GetType();

                // Exact runtime types must match, so a base-class instance and a derived instance
                // are rejected even if they share properties.
                if (oldType != newType)
                    return new DeltaResults { ErrorMessage = $"Cannot compare different types: {oldType.Name} vs {newType.Name}" };

                var deltas = new List<DeltaDetails>();
                CompareObjects(oldObj, newObj, string.Empty, deltas);

                return new DeltaResults { Deltas = deltas };
            }
            catch (Exception ex)
            {
                // Reflection getters that throw end up here, and any deltas gathered before the
                // failure are discarded.
                return new DeltaResults { ErrorMessage = $"Error generating delta: {ex.Message}" };
            }
        }

        private static void CompareObjects(object? oldObj, object? newObj, string propertyPath, List<DeltaDetails> deltas)
        {
            // Classification uses the old value's runtime type, or the new one when old is null. A
            // property declared as object that holds an int is therefore compared as a simple
            // value once recursion reaches it.
            var type = oldObj?.GetType() ?? newObj?.GetType();
            if (type == null) return;

            // Handle primitive types and strings - these are single values
            if (IsPrimitiveType(type))
            {
                // At the root the path is empty, so two differing ints produce one delta whose
                // PropertyName is "".
                if (!Equals(oldObj, newObj))
                {
                    deltas.Add(new DeltaDetails
                    {
                        PropertyName = propertyPath,
                        OldValue = oldObj,
                        NewValue = newObj
                    });
                }
                return;
            }

            // Handle collections
            if (IsCollectionType(type))
            {
                CompareCollections(oldObj, newObj, propertyPath, deltas);
                return;
            }

            // Handle complex objects
            var properties = type.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                                .Where(p => p.CanRead && p.GetIndexParameters().Length == 0);

            foreach (var property in properties)
            {
                // Getters run on both instances on every call, so properties with side effects are
                // triggered by the comparison.
                var oldValue = oldObj != null ? property.GetValue(oldObj) : null;
                var newValue = newObj != null ? property.GetValue(newObj) : null;
                // Path example: a property City under "Address" becomes "Address.City"; top-level
                // properties have no prefix.
                var currentPath = string.IsNullOrEmpty(propertyPath)
                    ? property.Name
                    : $"{propertyPath}.{property.Name}";

                // Skip if both are null
                if (oldValue == null && newValue == null)
                    continue;

                // Handle null cases for individual properties
                if (oldValue == null || newValue == null)
                {
                    // When only one side is null, the whole value is recorded and no recursion
                    // happens, even for complex objects.
                    deltas.Add(new DeltaDetails
                    {
                        PropertyName = currentPath,
                        OldValue = oldValue,
                        NewValue = newValue
                    });
                    continue;
                }

                // Handle primitive properties
                if (IsPrimitiveType(property.PropertyType))
                {
                    // The check uses the declared property type. Boxed values are compared with
                    // Equals, so 5 and 5 match, and strings compare by content.
                    if (!Equals(oldValue, newValue))
                    {
                        deltas.Add(new DeltaDetails
                        {
                            PropertyName = currentPath,
                            OldValue = oldValue,
                            NewValue = newValue
                        });
                    }
                    continue;
                }

                // Handle collection properties
                if (IsCollectionType(property.PropertyType))
                {
                    // Properties whose declared type is neither simple nor a collection fall
                    // through to the recursive call below.
                    CompareCollections(oldValue, newValue, currentPath, deltas);
                    continue;
                }

                // Recursively compare complex objects
                CompareObjects(oldValue, newValue, currentPath, deltas);
            }
        }

        /// <summary>
        /// A collection is reported as a single delta holding both whole collections, never per
        /// element.
        /// </summary>
        private static void CompareCollections(object? oldCollection, object? newCollection, string propertyPath, List<DeltaDetails> deltas)
        {
            if (oldCollection == null && newCollection == null)
                return;

            if (oldCollection == null || newCollection == null)
            {
                deltas.Add(new DeltaDetails
                {
                    PropertyName = propertyPath,
                    OldValue = oldCollection,
                    NewValue = newCollection
                });
                return;
            }

            // Collections are compared as a whole
            if (!((System.Collections.IEnumerable)oldCollection).Cast<object>().SequenceEqual(((System.Collections.IEnumerable)newCollection).Cast<object>()))
            {
                // SequenceEqual compares elements in order with their Equals, so [1,2] against
                // [2,1] is a change. Reference-type elements without an Equals override match only
                // when they are the same instance.
                deltas.Add(new DeltaDetails
                {
                    PropertyName = propertyPath,
                    OldValue = oldCollection,
                    NewValue = newCollection
                });
            }
        }

        private static bool IsPrimitiveType(Type type)
        {
            // Counts as simple: CLR primitives, string, decimal, the date and time types, Guid,
            // enums, and Nullable<T> of any of these, checked recursively.
            return type.IsPrimitive ||
                   type == typeof(string) ||
                   type == typeof(decimal) ||
                   type == typeof(DateTime) ||
                   type == typeof(DateTimeOffset) ||
                   type == typeof(TimeSpan) ||
                   type == typeof(Guid) ||
                   type.IsEnum ||
                   (type.IsGenericType &&
                    type.GetGenericTypeDefinition() == typeof(Nullable<>) &&
                    IsPrimitiveType(Nullable.GetUnderlyingType(type)!));
        }

        /// <summary>
        /// string is excluded first because it implements IEnumerable&lt;char&gt; and would
        /// otherwise be compared as a character sequence.
        /// </summary>
        private static bool IsCollectionType(Type type)
        {
            // Don't treat strings as collections!
            if (type == typeof(string))
                return false;

            // Covers arrays, the IList/ICollection/IEnumerable generic interfaces themselves, and
            // any type implementing one of them, such as List<T> or Dictionary<TKey,TValue>.
            return type.IsArray ||
                   (type.IsGenericType &&
                    (type.GetGenericTypeDefinition() == typeof(IList<>) ||
                     type.GetGenericTypeDefinition() == typeof(ICollection<>) ||
                     type.GetGenericTypeDefinition() == typeof(IEnumerable<>))) ||
                   type.GetInterfaces().Any(i => i.IsGenericType &&
                                               (i.GetGenericTypeDefinition() == typeof(IList<>) ||
                                                i.GetGenericTypeDefinition() == typeof(ICollection<>) ||
                                                i.GetGenericTypeDefinition() == typeof(IEnumerable<>)));
        }
    }

    /// <summary>
    /// When ErrorMessage is set the comparison failed; otherwise Deltas holds the differences, and
    /// it is empty when the objects match.
    /// </summary>
    public record DeltaResults
    {
        public string? ErrorMessage { get; init; }

        public List<DeltaDetails> Deltas { get; init; } = [];
    }

    public record DeltaDetails
    {
        /// <summary>
        /// A dotted property path, or empty when the compared root values themselves differ.
        /// </summary>
        public required string PropertyName { get; init; }

        public object? OldValue { get; init; }

        public object? NewValue { get; init; }
    }
}
