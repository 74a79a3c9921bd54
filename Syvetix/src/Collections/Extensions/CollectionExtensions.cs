/*
 * Extension telling whether a collection is null or holds no items.
 */
using System.Collections.Generic;

namespace Syvetix.Collections.Extensions
{
	public static class CollectionExtensions
	{
		public static bool IsNullOrEmpty<T>(this ICollection<T> collection) => collection == null || collection.Count <= 0;
	}
}
