using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Syvetix.Extensions
{
    public static class SetExtensions
    {
        /// <summary>
        ///     Gets a read-only copy of the underlying <see cref="ISet{T}" />.
        /// </summary>
        /// <param name="set"> A <see cref="ISet{T}" /> that needs to be represented by <see cref="IReadOnlyList{T}" />. </param>
        /// <remarks>
        ///     It is NOT a thread-safe wrapper and CANNOT be updated.
        /// </remarks>
        public static IReadOnlyList<T> AsReadOnly<T>(this ISet<T> set) => new ReadOnlyCollection<T>(set.ToList());
    }
}
