/*
 * Masks object properties whose JSON name is in ScrubbedFields by giving them a value provider
 * that always reads back ****. Setting a value still writes the real property through reflection.
 */
using System.Collections.Generic;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace Syvetix.Online.Logging
{
	public class LogScrubberContractResolver : DefaultContractResolver
	{
		/// <summary>
		/// Matching is case-sensitive, and JsonLayoutRenderer also uses this set to mask context
		/// dictionary entries by key.
		/// </summary>
		public static readonly HashSet <string> ScrubbedFields = new HashSet <string> {"Password", "SSN"};

		protected override IList <JsonProperty> CreateProperties(System.Type type, MemberSerialization memberSerialization)
		{
			var props = base.CreateProperties(type, memberSerialization);
			foreach (var prop in props)
				if (ScrubbedFields.Contains(prop.PropertyName))
					prop.ValueProvider = new LogScrubbedValueProvider(type.GetProperty(prop.UnderlyingName));
			return props;
		}
	}

	public class LogScrubbedValueProvider : IValueProvider
	{
		public LogScrubbedValueProvider(PropertyInfo targetProperty)
		{
			TargetProperty = targetProperty;
		}

		private PropertyInfo TargetProperty { get; }

		public object GetValue(object target)
		{
			return "****";
		}

		public void SetValue(object target, object value)
		{
			TargetProperty.SetValue(target,
									value);
		}
	}
}
