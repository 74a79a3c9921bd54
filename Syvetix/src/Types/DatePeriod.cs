/*
 * Represents an inclusive span of whole calendar days. The constructor drops the time of day and
 * rejects an end before the start, so every instance keeps Start <= End. The containment,
 * adjacency and overlap tests compare these trimmed bounds. The union and subtraction methods
 * build new periods that pass through the same check.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Syvetix.Extensions;
using static Syvetix.Conditions.Condition;

namespace Syvetix.Types
{
	/// <summary>
	/// <para>
	/// A corollary to the BCL Period, but in date terms.
	/// All of the value represented within is legitimate and no sentinel values are used to shoehorn in semantics.
	/// </para>
	/// </summary>
	[System.Diagnostics.DebuggerDisplay("{" + nameof(DebuggerDisplay) + ",nq}")]
    public struct DatePeriod : IEquatable<DatePeriod>
	{
		private readonly DateTime _start;
	    private readonly DateTime _end;

		public DatePeriod(DateTime start, DateTime end)
		{
			var s = start.Date;
			var e = end.Date;

            // The comparison uses the trimmed dates, so a start at 3pm and an end at 9am on the
            // same day give a valid one-day period.
            Requires<DateTime>(s, nameof(start)).IsLessOrEqual(e, $"{start} must be less/equal to {end}");

			_start = s;
			_end = e;
		}

		public DatePeriod(DateTime value)
			: this(value, value)
		{ }

		public DateTime Start { get { return _start; } }
		public DateTime End { get { return _end; } }

		/// <summary>
		/// Both ends are inclusive: Jan 1 to Jan 3 gives DaysDifference 2 and DaysTotal 3, and a
		/// single-day period gives 0 and 1.
		/// </summary>
		public Int32 DaysDifference { get { return (_end - _start).Days; } }
		public Int32 DaysTotal { get { return DaysDifference + 1; } }

		public Boolean Contains(DateTime value)
		{
			var v = value.Date;
			return v >= _start && v <= _end;
		}

		public Boolean IsAdjacentTo(DateTime value)
		{
			var v = value.Date;
			// Only the day just before Start or just after End counts; a day inside the period is
			// not adjacent.
			return v == _start.AddDays(-1) || v == _end.AddDays(1);
		}

		public Boolean Contains(DatePeriod other)
		{
			return other._start >= _start && other._end <= _end;
		}

        public Boolean Surrounds(DatePeriod other)
        {
            // Unlike Contains, both ends are strict, so a period that shares a boundary is not
            // surrounded; Subtract returns two pieces only in the surrounded case.
            return other._start > _start && other._end < _end;
        }

        public Boolean IsAdjacentTo(DatePeriod other)
        {
            return other._end == _start.AddDays(-1) || other._start == _end.AddDays(1);
        }

		public Boolean Overlaps(DatePeriod other)
		{
			return other._start <= _end && other._end >= _start;
		}

		public Period ToPeriod()
		{
			// The end becomes the last tick of the final day, so the Period covers all of End.
			return new Period(_start, _end.AddDays(1).AddTicks(-1L));
		}

		public DatePeriod UnionStrict(DatePeriod other)
		{
			// Adjacent periods qualify: Jan 1–3 and Jan 4–6 merge into Jan 1–6, while a gap
			// between them throws.
			Requires<bool>(this.IsAdjacentTo(other) || this.Overlaps(other)).IsTrue($"{nameof(UnionStrict)} requires that the two date periods either overlap or are adjacent.");
			return new DatePeriod(_start.Min(other._start), _end.Max(other._end));
		}

		public DatePeriod UnionRelaxed(DatePeriod other)
		{
			return new DatePeriod(_start.Min(other._start), _end.Max(other._end));
		}

        public IEnumerable<DatePeriod> Subtract(DatePeriod other)
        {
		    if (this.Equals(other)) { yield break; }
            if (!this.Overlaps(other)) { yield return this; yield break; }
            if (this.Surrounds(other))
            {
                yield return new DatePeriod(this._start, other._start.AddDays(-1));
                yield return new DatePeriod(other._end.AddDays(1), this._end); yield break;
            }
		    // From here the periods overlap, and neither one covers the other, so exactly one
		    // piece of this survives; for example, Jan 1–10 minus Jan 5–15 gives Jan 1–4.
		    if (other.Contains(this)) { yield break; }
            if (this._start == other._start) { yield return new DatePeriod(other._end.AddDays(1), this._end); yield break; }
            if (this._end == other._end) { yield return new DatePeriod(this._start, other._start.AddDays(-1)); yield break; }
            if (this._start <= other._start) { yield return new DatePeriod(this._start, other._start.AddDays(-1)); yield break; }
            if (this._start >= other._start) { yield return new DatePeriod(other._end.AddDays(1), this._end); yield break; }

            throw new System.InvalidOperationException("All possible combinations should have been exhausted");
        }

        public DatePeriodMergingList Subtract(IEnumerable<DatePeriod> collection)
        {
            // Starts a DatePeriodMergingList from this single period and passes the collection to
            // its Except.
            return new DatePeriodMergingList(this).Except(collection);
        }

        public override Boolean Equals(Object obj)
		{
			return (obj is DatePeriod) && Equals((DatePeriod) obj);
		}

		public Boolean Equals(DatePeriod other)
		{
			return _start == other._start && _end == other._end;
		}

		public override Int32 GetHashCode()
		{
			var code = -1089320327;
			code = (code * -1521134295) + base.GetHashCode();
			code = (code * -1521134295) + _start.GetHashCode();
			code = (code * -1521134295) + _end.GetHashCode();
			return code;
		}

		public static Boolean operator ==(DatePeriod period1, DatePeriod period2)
		{
			return period1.Equals(period2);
		}

		public static Boolean operator !=(DatePeriod period1, DatePeriod period2)
		{
			return !(period1 == period2);
		}

        public String DebuggerDisplay => $"{_start.ToYMD()} to {_end.ToYMD()} ({DaysTotal} total days)";
    }
}
