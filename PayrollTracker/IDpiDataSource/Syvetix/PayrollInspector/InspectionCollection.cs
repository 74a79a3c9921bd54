/*
 * Wraps a private List<T> and exposes add, remove, clear, count, indexed reads and enumeration
 * over it. Both GetEnumerator forms walk the same list in insertion order.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Remoting.Lifetime;

namespace Syvetix.PayrollInspector
{
    public class InspectionCollection<T> : IEnumerable<T>, IEnumerable where T : class
    {
        List<T> collection;

        public void Add(T t)
        {
            collection.Add(t);
        }

        /// <summary>
        /// Each element is cast to T, so a non-null element of another type throws
        /// InvalidCastException.
        /// </summary>
        public void AddRange(IEnumerable<object> range)
        {
            collection.AddRange(range.Select(o => (T)o));
        }


        public bool Remove(T t)
        {
            return collection.Remove(t);
        }


        public void Clear()
        {
            collection.Clear();
        }


        public int Count
        {
            get { return collection.Count; }
        }

        public InspectionCollection()
        {
            collection = new List<T>();
        }


        /// <summary>
        /// Iterates over the live list, so adding or removing during a foreach makes the list
        /// enumerator throw InvalidOperationException.
        /// </summary>
        public IEnumerator<T> GetEnumerator()
        {
            foreach (T d in collection)
            {
                yield return d;                
            }
        }

        /// <summary>
        /// Throws ArgumentOutOfRangeException for a negative index or one not below Count.
        /// </summary>
        public T AtIndex(int index)
        {
            return collection[index];
        }
        IEnumerator<T> IEnumerable<T>.GetEnumerator()
        {
            foreach (T d in collection)
            {
                yield return d;
            }
        }



        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
