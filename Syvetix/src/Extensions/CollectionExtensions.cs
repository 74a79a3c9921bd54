/*
 * Adds each item of a sequence to any ICollection in enumeration order, with one Add call per
 * item; both arguments must be non-null.
 */
using System.Collections.Generic;

namespace Syvetix.Extensions {
	using Conditions;

	public static class CollectionExtensions {
		public static void AddRange<TSource>(this ICollection<TSource> collection, IEnumerable<TSource> values) {
			collection.Requires("collection").IsNotNull();
			values.Requires("values").IsNotNull();

			foreach(var value in values) {
				collection.Add(value);
			}
		}
	}
}
