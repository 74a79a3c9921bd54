/*
 * Lets sequence operators be called directly on a Task that yields an IEnumerable, such as await
 * GetItemsAsync().ToList(), without awaiting into a variable first. Each method awaits the task,
 * then applies the matching operator to the result. An exception from the operator therefore
 * surfaces when the returned task is awaited, not at the call. Task<T> is not covariant, so these
 * apply to Task<IEnumerable<T>> but not to Task<List<T>>. ConfigureAwait is not used, so each
 * await resumes on the captured context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Syvetix.Extensions
{
    public static class TaskExtensions
    {
        public static async Task<T> First<T>(this Task<IEnumerable<T>> taskThatReturnsEnumerable)
        {
            // Throws InvalidOperationException when the sequence is empty.
            return (await taskThatReturnsEnumerable).First();
        }

        public static async Task<T> FirstOrDefault<T>(this Task<IEnumerable<T>> taskThatReturnsEnumerable)
        {
            return (await taskThatReturnsEnumerable).FirstOrDefault();
        }

        public static async Task<IEnumerable<IGrouping<TKey, TSource>>> GroupBy<TSource, TKey>(
            this Task<IEnumerable<TSource>> taskThatReturnsEnumerable, Func<TSource, TKey> keySelector)
        {
            // The grouping is deferred: keySelector runs only when the result is enumerated, after
            // the task has completed.
            return (await taskThatReturnsEnumerable).GroupBy(keySelector);
        }

        public static async Task<T> Single<T>(this Task<IEnumerable<T>> taskThatReturnsEnumerable)
        {
            // Throws when the sequence is empty or has more than one element.
            return (await taskThatReturnsEnumerable).Single();
        }

        public static async Task<T> SingleOrDefault<T>(this Task<IEnumerable<T>> taskThatReturnsEnumerable)
        {
            // Returns default only for an empty sequence; two or more elements still throw.
            return (await taskThatReturnsEnumerable).SingleOrDefault();
        }

        public static async Task<T[]> ToArray<T>(this Task<IEnumerable<T>> taskThatReturnsEnumerable)
        {
            return (await taskThatReturnsEnumerable).ToArray();
        }

        public static async Task<Dictionary<TKey, T>> ToDictionary<T, TKey>(
            this Task<IEnumerable<T>> taskThatReturnsEnumerable, Func<T, TKey> keySelector)
        {
            // A duplicate key makes ToDictionary throw ArgumentException.
            return (await taskThatReturnsEnumerable).ToDictionary(keySelector);
        }

        public static async Task<Dictionary<TKey, TElement>> ToDictionary<T, TKey, TElement>(
            this Task<IEnumerable<T>> taskThatReturnsEnumerable, Func<T, TKey> keySelector, Func<T, TElement> elementSelector)
        {
            return (await taskThatReturnsEnumerable).ToDictionary(keySelector, elementSelector);
        }

        public static async Task<List<T>> ToList<T>(this Task<IEnumerable<T>> taskThatReturnsEnumerable)
        {
            return (await taskThatReturnsEnumerable).ToList();
        }

        public static async Task<ILookup<TKey, TSource>> ToLookup<TSource, TKey>(
            this Task<IEnumerable<TSource>> taskThatReturnsEnumerable, Func<TSource, TKey> keySelector)
        {
            // Unlike GroupBy, ToLookup builds its groups immediately.
            return (await taskThatReturnsEnumerable).ToLookup(keySelector);
        }

        public static async Task<ISet<TSource>> ToSet<TSource>(
            this Task<IEnumerable<TSource>> taskThatReturnsEnumerable)
        {
            return (await taskThatReturnsEnumerable).ToSet();
        }
    }
}
