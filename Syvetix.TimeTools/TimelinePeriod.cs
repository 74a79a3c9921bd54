using System;

namespace Syvetix.TimeTools
{
	/// <summary>
	/// A value that holds from Start to End, both included.
	/// </summary>
	public class TimelinePeriod<T>
	{
		public TimelinePeriod(T value, DateTime start, DateTime end)
		{
			Value = value;
			Start = start;
			End = end;
		}

		public DateTime Start { get; internal set; }
		public DateTime End { get; internal set; }
		public T Value { get; internal set; }

		internal bool Contains(DateTime date)
		{
			return Start <= date && date <= End;
		}
	}
}
