/*
 * Holds the result of comparing two sequences: the items to add and the items to remove, kept as
 * given and exposed read-only.
 */
using System.Collections.Generic;
using Syvetix.Extensions;

namespace Syvetix.Extensions
{
    public class EnumerableDiff<T>
    {
        public EnumerableDiff(IEnumerable<T> additions, IEnumerable<T> removals)
        {
            Additions = additions;
            Removals = removals;
        }


        public IEnumerable<T> Additions { get; }


        public IEnumerable<T> Removals { get; }
    }
}
