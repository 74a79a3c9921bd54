/*
 * Adds LINQ-style helpers for comparing, splitting, reshaping, diffing, ordering and filtering
 * sequences. The comparer-less overloads forward to their fuller forms. GetDistinctDiff packs its
 * result into EnumerableDiff. TopologicalSort drives the recursive Visit, which shares one visited
 * set and one sorted list across calls. Chunk, DistinctBy and Transpose are iterators, so their
 * work, including Chunk's argument checks, runs only when enumeration begins.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Linq;
using Syvetix.Conditions;

namespace Syvetix.Extensions
{
    public static class IEnumerableExtensions
    {
        public static bool CollectionEqual<TSource>(this IEnumerable<TSource> first, IEnumerable<TSource> second) =>
            first.CollectionEqual(second, null);


        /// <summary>
        /// Compares as multisets: order is ignored, but each item must occur equally often in both
        /// sequences. Counts from first go up and counts from second go down.
        /// </summary>
        public static bool CollectionEqual<TSource>(this IEnumerable<TSource> first, IEnumerable<TSource> second, IEqualityComparer<TSource> comparer)
        {
            Condition.Requires(first, "first").IsNotNull();
            Condition.Requires(second, "second").IsNotNull();

            if (comparer == null)
                comparer = EqualityComparer<TSource>.Default;

            var items = new Dictionary<TSource, int>(comparer);

            foreach (var item in first)
                items[item] = items.ContainsKey(item) ? items[item] + 1 : 1;

            foreach (var item in second)
            {
                if (!items.ContainsKey(item))
                    return false;

                // A count below zero means second holds more copies than first; e.g. first {a,a,b}
                // against second {a,b,b} fails when b drops to -1.
                if ((items[item] -= 1) >= 0)
                    continue;

                return false;
            }

            // Any leftover positive count means first had items that second lacked, e.g. {a,a}
            // against {a} leaves a=1.
            return items.Values.All(c => c == 0);
        }


        /// <summary>
        /// Counts the sequence once, then yields lazy Skip/Take views, so the source is enumerated
        /// again for each chunk. For example, 7 items with size 3 give takes of 3, 3 and 1, and
        /// then a take of 0 ends the loop.
        /// </summary>
        public static IEnumerable<IEnumerable<T>> Chunk<T>(this IEnumerable<T> sequence, int chunkSize)
        {
            // http://stackoverflow.com/a/1624677
            // http://stackoverflow.com/a/3226720
            if (sequence == null)
                throw new ArgumentNullException("sequence");

            if (chunkSize < 1)
                throw new ArgumentOutOfRangeException("chunkSize", "Chunk size must be at least 1.");

            var totalCount = sequence.Count();
            var skipCount = 0;
            var takeCount = (totalCount > chunkSize) ? chunkSize : totalCount;

            while (takeCount > 0)
            {
                yield return sequence.Skip(skipCount).Take(takeCount);

                skipCount += takeCount;
                var remainingCount = totalCount - skipCount;
                takeCount = (remainingCount > chunkSize) ? chunkSize : remainingCount;
            }
        }


        public static IEnumerable<TSource> DistinctBy<TSource, TKey>(this IEnumerable<TSource> source, Func<TSource, TKey> keySelector) =>
            source.DistinctBy(keySelector, EqualityComparer<TKey>.Default);


        /// <summary>
        /// Keeps the first element seen for each key and drops later elements with an equal key,
        /// preserving source order. HashSet.Add returns false for a key that is already present.
        /// </summary>
        public static IEnumerable<TSource> DistinctBy<TSource, TKey>(this IEnumerable<TSource> source, Func<TSource, TKey> keySelector,
                                                                     IEqualityComparer<TKey> comparer)
        {
            var knownKeys = new HashSet<TKey>(comparer);

            foreach (var element in source)
            {
                if (knownKeys.Add(keySelector(element)))
                    yield return element;
            }
        }


        /// <summary>
        /// A source that is already a HashSet is returned as the same instance, keeping its own
        /// comparer. Anything else is copied into a new set with the default comparer, which drops
        /// duplicates.
        /// </summary>
        public static ISet<TSource> ToSet<TSource>(this IEnumerable<TSource> source)
        {
            Condition.Requires(source, "source").IsNotNull();

            var set = source as HashSet<TSource>;

            if (set != null)
                return set;

            set = new HashSet<TSource>();

            foreach (var item in source)
                set.Add(item);

            return set;
        }


        public static string JoinString<T>(this IEnumerable<T> values) =>
            values.JoinString(string.Empty);


        public static string JoinString<T>(this IEnumerable<T> values, string separator) => string.Join(separator, values);


        /// <summary>
        /// Walks all inner sequences in step and yields one array per position. It stops at the end
        /// of the shortest, e.g. {abc, ab} gives {a,a} then {b,b}.
        /// </summary>
        public static IEnumerable<IEnumerable<T>> Transpose<T>(this IEnumerable<IEnumerable<T>> source)
        {
            var enumerators = source.Select(e => e.GetEnumerator()).ToArray();

            try
            {
                // All stops at the first enumerator that returns false, so later enumerators are
                // not advanced on the final pass.
                while (enumerators.All(e => e.MoveNext()))
                    yield return enumerators.Select(e => e.Current).ToArray();
            }
            finally
            {
                // Disposal runs whether enumeration ends normally or the caller stops early.
                Array.ForEach(enumerators, e => e.Dispose());
            }
        }


        /// <summary>
        /// Builds one column for each property TypeDescriptor reports for T, except those marked
        /// with ExcludeFromDataTableAttribute. Nullable properties use their underlying type as the
        /// column type, and null values are stored as DBNull.
        /// </summary>
        public static DataTable ToDataTable<T>(this IEnumerable<T> list)
        {
            var props = TypeDescriptor.GetProperties(typeof(T));

            props = new PropertyDescriptorCollection(
                props.Cast<PropertyDescriptor>().Where(x => x.Attributes[typeof(ExcludeFromDataTableAttribute)] == null).ToArray());

            var table = new DataTable();

            foreach (PropertyDescriptor prop in props)
                table.Columns.Add(prop.Name, Nullable.GetUnderlyingType(prop.PropertyType) ?? prop.PropertyType);

            foreach (var item in list)
            {
                var row = table.NewRow();

                foreach (PropertyDescriptor prop in props)
                    row[prop.Name] = prop.GetValue(item) ?? DBNull.Value;

                table.Rows.Add(row);
            }

            return table;
        }


        /// <summary>
        /// Marker placed on a property to leave it out of ToDataTable.
        /// </summary>
        public class ExcludeFromDataTableAttribute : Attribute { }


        /// <summary>
        /// Each matched new value is removed from existing, so whatever remains becomes the
        /// removals. For example, old {1,2,2} and new {2,3,3} give additions {3} and removals {1}.
        /// </summary>
        public static EnumerableDiff<T> GetDistinctDiff<T>(this IEnumerable<T> oldValues, IEnumerable<T> newValues)
        {
            Condition.Requires(oldValues, "oldValues").IsNotNull();
            Condition.Requires(newValues, "newValues").IsNotNull();

            var existing = new HashSet<T>();

            foreach (var value in oldValues)
                existing.Add(value);

            var additions = new Collection<T>();
            var removals = new Collection<T>();

            foreach (var value in newValues.Distinct())
                if (!existing.Remove(value))
                    additions.Add(value);

            foreach (var value in existing)
                removals.Add(value);

            return new EnumerableDiff<T>(additions, removals);
        }


        /// <summary>
        /// Depth-first ordering: each item is added only after its dependencies, so a depending on
        /// b yields b, a. Dependencies that are absent from source are still included. The result
        /// is built eagerly as a list.
        /// </summary>
        public static IEnumerable<T> TopologicalSort<T>(this IEnumerable<T> source, Func<T, IEnumerable<T>> getDependencies, bool throwOnCycle = false)
        {
            // https://stackoverflow.com/a/11099326
            var sorted = new List<T>();
            var visited = new HashSet<T>();

            foreach (var item in source)
                Visit(item, visited, sorted, getDependencies, throwOnCycle);

            return sorted;
        }


        /// <summary>
        /// An item that is already visited but not yet in sorted is still on the current path,
        /// which means a cycle. With throwOnCycle false, that item is simply skipped.
        /// </summary>
        private static void Visit<T>(T item, HashSet<T> visited, List<T> sorted, Func<T, IEnumerable<T>> getDependencies, bool throwOnCycle)
        {
            if (!visited.Contains(item))
            {
                visited.Add(item);

                foreach (var dependency in getDependencies(item))
                    Visit(dependency, visited, sorted, getDependencies, throwOnCycle);

                sorted.Add(item);
            }
            else if (throwOnCycle && !sorted.Contains(item))
                throw new Exception("Cyclic dependency found");
        }


        /// <summary>
        /// The three overloads drop missing entries (empty Optionals, null references or null
        /// Nullable values) and unwrap what is left.
        /// </summary>
        public static IEnumerable<T> OnlyValues<T>(this IEnumerable<Optional<T>> collection) where T : class =>
            collection.Where(x => x.HasValue).Select(x => x.Value);


        public static IEnumerable<T> OnlyValues<T>(this IEnumerable<T> collection) where T : class =>
            collection.Where(x => x != null);


        public static IEnumerable<T> OnlyValues<T>(this IEnumerable<T?> collection) where T : struct =>
            collection.Where(x => x.HasValue).Select(x => x.Value);


        /// <summary>
        /// Pairs each element's key with every item its selector returns, then groups the pairs, so
        /// elements sharing a key merge their items. An element with an empty collection adds
        /// nothing, not even its key.
        /// </summary>
        public static ILookup<TKey, TElement> ToLookupWithFlattening<T, TKey, TElement>(this IEnumerable<T> collection, Func<T, TKey> keySelector, Func<T, IEnumerable<TElement>> collectionSelector) =>
            collection.SelectMany(x => collectionSelector(x).Select(item => new {Key = keySelector(x), Item = item})).ToLookup(x => x.Key, x => x.Item);
    }
}
