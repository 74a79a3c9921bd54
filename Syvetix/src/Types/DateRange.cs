/*
 * Represents a date span whose start, end or both may be missing, where a missing side means
 * unbounded. Values are trimmed to midnight, and a closed range may not end before it starts.
 */
using System;
using static Syvetix.Conditions.Condition;

namespace Syvetix.Types
{
	/// <summary>
	/// Even if a value is exposed as a 'DateTime', DateRange values are trimmed to the start of the day
	/// </summary>
	public struct DateRange
    {
		public DateRange(DateTime? start, DateTime? end)
		{
			var s = start?.Date;
			var e = end?.Date;

			if (s.HasValue && e.HasValue)
			{
				Requires<DateTime>(s.Value, nameof(s.Value))
                    .IsLessOrEqual(e.Value, $"{s.Value} must be less/equal to {e.Value}");
			}

			this.Start = s;
			this.End = e;
		}

		public DateTime? Start { get; }
		public DateTime? End { get; }

		public Boolean HasStart { get { return this.Start.HasValue; } }
		public Boolean HasEnd { get { return this.End.HasValue; } }

		public Boolean IsClosed { get { return this.HasStart && this.HasEnd; } }
		public Boolean IsFullyOpen { get { return !this.HasStart && !this.HasEnd; } }

		public Boolean Contains(Period period)
		{
			// Only calendar dates are compared, so a period ending at 23:00 on End still counts as
			// contained.
			return (!this.HasStart || period.StartDate.Date >= this.Start.Value)
				&& (!this.HasEnd || period.EndDate.Date <= this.End.Value);
		}

		public Boolean Contains(DateTime dt)
		{
			return (!this.HasStart || dt.Date >= this.Start.Value)
				&& (!this.HasEnd || dt.Date <= this.End.Value);
		}

		public Boolean Overlaps(Period period)
		{
			// A fully open range overlaps every period. Otherwise the test checks whether a period
			// endpoint lies in the range or a range bound lies in the period.
			return this.IsFullyOpen || this.Contains(period.StartDate) || this.Contains(period.EndDate) || period.ContainsDate(Start) || period.ContainsDate(End);
		}		
	}
}
