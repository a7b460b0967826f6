/*
 * Maps string settings, taken from a protobuf options map or a plain dictionary, onto a new
 * object's public properties by reflection, and turns an object back into a property dictionary.
 * Both map-based overloads copy into a Dictionary<string, object> and delegate to the instance
 * overload. That overload matches keys case-insensitively, skips keys with no property, and sets
 * each value by one of three conversion paths. ReadKey is a case-insensitive lookup that casts
 * rather than converts.
 */
using Google.Protobuf.Collections;
using Eldatec.Platform.Core;
using Pos.Sdk.Protos;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;

namespace Pos.Sdk
{
    public static class ObjectExtensions
    {
        public static T ToObject<T>(this PosIntegrationConfig posIntegrationConfig)
            where T : class, new()
        {
            var settings = posIntegrationConfig.Options.ToDictionary(a => a.Key, a => (object)a.Value);
            return settings.ToObject<T>();
        }

        public static T ToObject<T>(this MapField<string, string> options)
            where T : class, new()
        {
            var settings = options.ToDictionary(a => a.Key, a => (object)a.Value);
            return settings.ToObject<T>();
        }

        public static T ToObject<T>(this Dictionary<string, object> settings)
                where T : class, new()
        {
            T someObject = new T();

            return settings.ToObject(someObject);
        }
        public static T ToObject<T>(this Dictionary<string, object> settings, T someObject)
        {
            var someObjectType = someObject.GetType();
            foreach (var item in settings)
            {
                // IgnoreCase lets a key such as "timeout" set a property named Timeout. Keys
                // without a matching public instance property are silently ignored.
                var prop = someObjectType.GetProperty(item.Key, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                if (prop == null)
                {
                    continue;

                }
                // Properties marked JsonProperty get the value parsed as JSON, for example "[1,2]"
                // into a List<int>. The value must be a string because of the cast, and a null
                // value becomes "", which deserializes to null.
                if (prop.GetCustomAttributes(typeof(Newtonsoft.Json.JsonPropertyAttribute)).Any())
                {
                    prop.SetValue(someObject, Newtonsoft.Json.JsonConvert.DeserializeObject((string)item.Value ?? "", prop.PropertyType));
                }
                else if (prop.PropertyType == item.Value?.GetType())
                {
                    prop.SetValue(someObject, item.Value);
                }
                else
                {
                    // Other types are parsed from the value's text by the type's converter, for
                    // example "30" into an int property or "true" into a bool.
                    var value = TypeDescriptor.GetConverter(prop.PropertyType).ConvertFrom(item.Value?.ToString());
                    prop.SetValue(someObject, value);
                }
            }

            return someObject;
        }

        public static IDictionary<string, object> AsDictionary(this object source, BindingFlags bindingAttr = BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.Instance)
        {
            var sourceType = source.GetType();
            var props = sourceType.GetProperties(bindingAttr);

            // The default flags include DeclaredOnly, so inherited properties are left out unless
            // other flags are passed.
            return props.ToDictionary(x => x.Name, x => x.GetValue(source, null));
        }

        public static T ReadKey<T>(this Dictionary<string, object> settings, string key)
        {
            // The stored value is cast, not converted, so ReadKey<int> on a string value such as
            // "5" throws InvalidCastException. A missing key returns default(T).
            bool hasKey = settings.Any(s => s.Key.ToLower() == key.ToLower());

            if (hasKey)
            {
                return (T)settings.First(s => s.Key.ToLower() == key.ToLower()).Value;
            }
            return default(T);
        }
    }

}
