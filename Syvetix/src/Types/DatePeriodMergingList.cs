using Syvetix.Conditions;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Syvetix.Types
{
    /// <summary>
    /// A list of date periods where whenever a new period is added
    /// it will be merged with any existing period when they overlap
    /// or are adjacent.
    /// </summary>
    public class DatePeriodMergingList : IEnumerable<DatePeriod>, IEquatable<DatePeriodMergingList>
    {
        /// <summary>
        /// Holds the list of date periods, the key is the start of the period
        /// </summary>
        readonly SortedList<DateTime, DatePeriod> _list = new SortedList<DateTime, DatePeriod>();

        /// <summary>
        /// Initializes an empty instance.
        /// </summary>
        public DatePeriodMergingList()
        {

        }

        /// <summary>
        /// Initializes a new instance that contains the supplied date period.
        /// </summary>
        /// <param name="initialPeriod">The initial period.</param>
        public DatePeriodMergingList(DatePeriod initialPeriod)
        {
            // A list with one entry needs no merging.
            AddInternal(initialPeriod);
        }

        /// <summary>
        /// Initializes a new instance that contains the collection
        /// of date periods.
        /// </summary>
        /// <param name="collection">The collection.</param>
        public DatePeriodMergingList(IEnumerable<DatePeriod> collection)
        {
            Condition.Requires(collection, nameof(collection)).IsNotNull();

            foreach (var item in collection)
            {
                // Merge is used instead of AddInternal because the input may overlap, touch or
                // repeat start dates. AddInternal would throw on a duplicate key.
                Merge(item);
            }
        }

        /// <summary>
        /// Initializes a new instance that contains the supplied 
        /// date period merging list.
        /// </summary>
        /// <param name="collection">The collection.</param>
        public DatePeriodMergingList(DatePeriodMergingList collection)
        {
            Condition.Requires(collection, nameof(collection)).IsNotNull();

            // The sorted list is copied so the new instance shares no storage with the source.
            _list = new SortedList<DateTime, DatePeriod>(collection._list);
        }

        /// <summary>
        /// Initializes a new instance that contains the supplied 
        /// SortedList.
        /// </summary>
        /// <param name="list">The list.</param>
        private DatePeriodMergingList(SortedList<DateTime, DatePeriod> list)
        {
            Condition.Requires(list, nameof(list)).IsNotNull();

            _list = new SortedList<DateTime, DatePeriod>(list);
        }

        /// <summary>
        /// Adds the specified period to this list. The period 
        /// will be merged with any existing period when they overlap
        /// or are adjacent.
        /// </summary>
        /// <param name="period">The period to be merged with this list.</param>
        public void Merge(DatePeriod period)
        {
            // Select the range of periods that are mergable (they either overlap or 
            // are adjacent) and merge them.
            var mergablePeriods = _list
                .SkipWhile(kvp => !IsMergable(kvp.Value, period))
                .TakeWhile(kvp => IsMergable(kvp.Value, period))
                .ToList();

            // Start with the period we're merging.
            var mergedPeriod = period;

            // Union it with all of the periods that are mergable, remove them from
            // this list
            foreach (var mergablePeriod in mergablePeriods)
            {
                // Removing inside this loop is allowed because the mergeable entries were copied
                // with ToList, so _list is not being enumerated. Since _list holds disjoint,
                // non-touching periods in start order, every period that touches the new one sits
                // in one contiguous run, which is why SkipWhile followed by TakeWhile finds them
                // all.
                mergedPeriod = mergedPeriod.UnionStrict(mergablePeriod.Value);
                // Every absorbed entry must go before AddInternal, or the merged period could
                // collide with a key still present, such as an absorbed period that starts on the
                // same date.
                _list.Remove(mergablePeriod.Key);
            }

            // Add back the newly merged date period
            AddInternal(mergedPeriod);
        }

        /// <summary>
        /// Returns a new instance of this date period merging list 
        /// combined with the supplied other date period merging list
        /// </summary>
        /// <param name="other">The other.</param>
        /// <returns></returns>
        public DatePeriodMergingList Union(DatePeriodMergingList other)
        {
            // The clone is what gets merged, so this instance stays unchanged.
            var copy = Clone();
            copy.UnionWith(other);
            return copy;
        }

        /// <summary>
        /// Combines this date period merging list with the supplied other 
        /// date period merging list
        /// </summary>
        /// <param name="other">The other.</param>
        public void UnionWith(DatePeriodMergingList other)
        {
            // The enumerator is a snapshot, so calling x.UnionWith(x) does not change the sequence
            // being read.
            foreach (var item in other)
            {
                Merge(item);
            }
        }

        /// <summary>
        /// Subtracts the specified period from this list. 
        /// </summary>
        /// <param name="period">The period.</param>
        public void Subtract(DatePeriod period)
        {
            // Find all periods that overlap with the new period and split them
            var splitOverlapping = _list
                    .SkipWhile(kvp => !kvp.Value.Overlaps(period))
                    .TakeWhile(kvp => kvp.Value.Overlaps(period))
                    .Select(kvp => new { OriginalKey = kvp.Key, NewValues = kvp.Value.Subtract(period) })
                    .ToList();

            // splitOverlapping was copied with ToList, so changing _list here does not break its
            // enumeration. Each piece lies inside the period it came from, so its start key cannot
            // clash with any other entry.
            foreach (var item in splitOverlapping)
            {
                _list.Remove(item.OriginalKey);

                // We can only add back the new values because we may have removed
                // more than one value (since we may have split an existing period into
                // more than two)
                foreach (var newDatePeriod in item.NewValues)
                {
                    AddInternal(newDatePeriod);
                }
            }
        }

        /// <summary>
        /// Returns a copy of this list with the specified collection of periods subtracted.
        /// </summary>
        /// <param name="collection">The collection.</param>
        public DatePeriodMergingList Except(IEnumerable<DatePeriod> collection)
        {
            // The subtraction works on a copy, so this instance stays unchanged.
            var copy = this.Clone();
            copy.ExceptWith(collection);
            return copy;
        }

        /// <summary>
        /// Subtracts the specified collection of periods from this list.
        /// </summary>
        /// <param name="collection">The collection.</param>
        public void ExceptWith(IEnumerable<DatePeriod> collection)
        {
            // Remember the original count to determine afterwards (below)
            // whether we need to shrink the list size to conserve memory.
            var originalCount = _list.Count;

            foreach (var item in collection)
            {
                Subtract(item);
            }

            // If there are more than 20 items and the list has dropped
            // below 60% of its original size then take measures to conserve some memory
            if (originalCount > 0 && ((decimal)_list.Count / originalCount) < 0.6m && _list.Count > 20)
            {
                _list.TrimExcess();
            }
        }

        /// <summary>
        /// Determines whether the specified value is in the list.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        public bool Contains(DateTime value)
        {
            var date = value.Date;
            return _list.Keys.TakeWhile(key => key <= date).Any(key => _list[key].Contains(value));
        }

        /// <summary>
        /// Determines whether the specified value is in the list and that
        /// the start and the end of the value match exactly.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        public bool ContainsExactly(DatePeriod value)
        {
            DatePeriod unused;
            // This is an O(log n) key lookup on the start, not a scan.
            return _list.TryGetValue(value.Start, out unused) && unused.End == value.End;
        }

        /// <summary>
        /// Determines whether the list contains the given date period, i.e. whether
        /// some period in the list starts at or before its start and ends at or
        /// after its end.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        public bool Contains(DatePeriod value)
        {
            // This little optimization skips over all of the list items that start after
            // the value
            return _list.TakeWhile(kvp => kvp.Key <= value.Start).Any(kvp => kvp.Value.End >= value.End);
        }

        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// <returns></returns>
        public DatePeriodMergingList Clone()
        {
            // The private constructor copies _list, so later changes to either list do not affect
            // the other.
            return new DatePeriodMergingList(_list);
        }

        /// <summary>
        /// Adds the date period to the list without doing any merging
        /// preconditions: the list must not contain a date period that has 
        /// the same start date as this date period.
        /// </summary>
        /// <param name="period">The period.</param>
        private void AddInternal(DatePeriod period)
        {
            _list.Add(period.Start, period);
        }


        /// <summary>
        /// Determines whether the specified period1 is adjacent to or overlaps the specified period2.
        /// </summary>
        /// <param name="period1">The period1.</param>
        /// <param name="period2">The period2.</param>
        /// <returns></returns>
        private static bool IsMergable(DatePeriod period1, DatePeriod period2)
        {
            // Adjacency counts as mergeable, so touching periods become one entry and the list
            // never holds two periods that meet end to start.
            return period1.IsAdjacentTo(period2) || period1.Overlaps(period2);
        }

        #region Query methods

        /// <summary>
        /// Gets the first.
        /// </summary>
        /// <returns></returns>
        /// <exception cref="System.InvalidOperationException">The collection is empty</exception>
        public DatePeriod First()
        {
            if (_list.Values.Count == 0)
            {
                throw new InvalidOperationException("The collection is empty");
            }

            // Index 0 holds the earliest start because the keys are sorted.
            return _list.Values[0];
        }

        /// <summary>
        /// Gets the last.
        /// </summary>
        /// <returns></returns>
        /// <exception cref="System.InvalidOperationException">The collection is empty</exception>
        public DatePeriod Last()
        {
            if (_list.Values.Count == 0)
            {
                throw new InvalidOperationException("The collection is empty");
            }

            // Periods are disjoint, so the one with the latest start also ends last.
            return _list.Values[_list.Values.Count - 1];
        }

        /// <summary>
        /// Returns the set of date periods that appear in the period from the start of
        /// first to the end of last and end of date period all the time periods NOT covered
        /// by this list.
        /// </summary>
        /// <returns></returns>
        public DatePeriodMergingList GetGaps()
        {
            // Zero or one period leaves nothing between periods, so the result is empty.
            if (_list.Count < 2)
                return new DatePeriodMergingList();

            var overallPeriodStart = First().Start;
            var overallPeriodEnd = Last().End;
            var overallPeriod = new DatePeriod(overallPeriodStart, overallPeriodEnd);
            // The span runs from the first start to the last end, so subtracting this list leaves
            // only the uncovered stretches between its periods.
            return overallPeriod.Subtract(this);
        }
        #endregion

        #region IEnumerable implementation and Equals, ==, !=, GetHashCode implementation

        /// <summary>
        /// Returns an enumerator that iterates through the collection.
        /// </summary>
        /// <returns>
        /// A <see cref="T:System.Collections.Generic.IEnumerator`1" /> that can be used to iterate through the collection.
        /// </returns>
        public IEnumerator<DatePeriod> GetEnumerator()
        {
            // We should be returning new instances because the DatePeriod is
            // a value type
            return _list.Values.ToList().GetEnumerator();
        }

        /// <summary>
        /// Returns an enumerator that iterates through a collection.
        /// </summary>
        /// <returns>
        /// An <see cref="T:System.Collections.IEnumerator" /> object that can be used to iterate through the collection.
        /// </returns>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        #region Equals, ==, !=, GetHashCode 

        public override bool Equals(object obj)
        {
            var compareTo = obj as DatePeriodMergingList;
            return Equals(compareTo);
        }

        public bool Equals(DatePeriodMergingList other)
        {
            return other != null &&
                   this._list.Values.SequenceEqual(other._list.Values);
        }

        public override int GetHashCode()
        {
            return _list.Values.Aggregate(-595181494, (hash, period) => hash * -1521134295 + period.GetHashCode());
        }


        static public bool operator ==(DatePeriodMergingList list1, DatePeriodMergingList list2)
        {
            // EqualityComparer.Default deals with null on either side before it calls Equals. That
            // lets Equals use other != null without recursing.
            return EqualityComparer<DatePeriodMergingList>.Default.Equals(list1, list2);
        }

        static public bool operator !=(DatePeriodMergingList list1, DatePeriodMergingList list2)
        {
            return !(list1 == list2);
        }
        #endregion

        #endregion



    }
}
