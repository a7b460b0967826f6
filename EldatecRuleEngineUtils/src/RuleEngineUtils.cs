/*
 * Reads a named value from rule metadata, via dictionary lookup for ExpandoObject or property
 * reflection otherwise, and tests values for truthiness.
 */
using System.Collections.Generic;
using System.Dynamic;
using RulesEngine.Models;

namespace Eldatec.RuleEngineUtils
{
	public static class RuleUtils
	{
		public static dynamic GetMetadataValue(dynamic obj, string key)
		{
			// Rule metadata is an ExpandoObject, whose members are dictionary entries, not properties.
			if (obj is ExpandoObject) return ((IDictionary<string, object>)obj)[key];
			// Other objects are read through a public property named key; a missing key or
			// property throws.
			return obj.GetType().GetProperty(key).GetValue(obj, null);
		}

		public static bool isTruthy(dynamic value)
		{
			// Null counts as false; any non-null value must be a bool, or the cast throws.
			return value != null && (bool)value;
		}
	}



	public class EldatecWorkflowCollection
	{
		public List<Workflow> Workflows = new List<Workflow>();
	}


}
