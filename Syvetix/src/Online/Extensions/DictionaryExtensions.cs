/*
 * Dictionary helpers that merge one dictionary into another without overwriting, read a missing
 * sequence as empty, and flatten a dictionary of sequences into a lookup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using static Syvetix.Conditions.Condition;
using static Syvetix.Conditions.ValidatorExtensions;

namespace Syvetix.Online.Extensions
{
	public static class DictionaryExtensions
	{
		/// <summary>
		/// Copies entries in the other dictionary's enumeration order. On the first key already
		/// present it throws, and entries copied before that key stay in place.
		/// </summary>
		public static void AddRange <TKey, TValue>(this IDictionary <TKey, TValue> dictionary, IDictionary <TKey, TValue> otherDictionary)
		{
			Requires(dictionary, nameof (dictionary)).IsNotNull();
			Requires(otherDictionary, nameof (otherDictionary)).IsNotNull();
			foreach (var kvp in otherDictionary)
				if (!dictionary.ContainsKey(kvp.Key))
					dictionary[kvp.Key] = kvp.Value;
				else
					throw new ArgumentException("Duplicate keys exist between the two dictionaries.");
		}

		public static IEnumerable <T> TryGetEnumerableOrEmpty <TKey, T>
			(this IDictionary <TKey, IEnumerable <T>> dictionary, TKey key)
		{
			IEnumerable <T> value;

			return dictionary.TryGetValue(key, out value) ? value : Enumerable.Empty <T>();
		}

		/// <summary>
		/// Each value of each sequence becomes its own key-value pair, so {a: [1, 2]} yields a
		/// lookup where key a groups 1 and 2.
		/// </summary>
		public static ILookup <TKey, TValue> ToLookup <TKey, TValue>(this Dictionary <TKey, IEnumerable <TValue>> dict)
		{
			var listOfKeyValuePairs = dict.SelectMany(x => x.Value.Select(v => new {x.Key, Value = v}));
			return listOfKeyValuePairs.ToLookup(x => x.Key, x => x.Value);
		}
	}
}
