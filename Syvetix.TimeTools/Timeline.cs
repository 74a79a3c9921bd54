using System;
using System.Collections.Generic;
using Syvetix.TimeTools.Controls;

namespace Syvetix.TimeTools
{
	/// <summary>
	/// A value over time: periods [Start, End] between MinValue and MaxValue, each with a value.
	/// Dates that no period covers read as DefaultValue.
	/// </summary>
	public abstract class Timeline<T>
	{
		private readonly List<TimelinePeriod<T>> periods = new List<TimelinePeriod<T>>();

		public DateTime MinValue { get; set; } = DateTime.MinValue;
		public DateTime MaxValue { get; set; } = DateTime.MaxValue;
		public object Tag { get; set; }
		public T DefaultValue { get; set; }
		public OverlapPreventionMethod OverlapPreventionMethod { get; set; }
		public GapPreventionMethod GapPreventionMethod { get; set; }
		public bool SmartMode { get; set; }

		/// <summary>
		/// True when DefaultValue is given by the owner; otherwise the first period added with
		/// setDefaultIfNoPeriodsAreSet supplies it.
		/// </summary>
		public bool UseDefaultValue { get; set; }

		/// <summary>
		/// The periods in order of their start.
		/// </summary>
		public IReadOnlyList<TimelinePeriod<T>> TimelinePeriods => periods;

		/// <summary>
		/// Adds a period, cut to MinValue..MaxValue. With ThisTimelinePeriodOverwritesPreviousTimelinePeriod
		/// the older periods give way where the new one overlaps them.
		/// </summary>
		public void Add(T value, DateTime start, DateTime end, bool setDefaultIfNoPeriodsAreSet)
		{
			if (end < start)
				throw new ArgumentException("The period ends before it starts.");
			if (start < MinValue)
				start = MinValue;
			if (end > MaxValue)
				end = MaxValue;
			if (end < start)
				return;

			if (setDefaultIfNoPeriodsAreSet && periods.Count == 0 && !UseDefaultValue)
				DefaultValue = value;

			if (OverlapPreventionMethod == OverlapPreventionMethod.ThisTimelinePeriodOverwritesPreviousTimelinePeriod)
				MakeRoom(start, end);

			Insert(new TimelinePeriod<T>(value, start, end));
		}

		/// <summary>
		/// The value on <paramref name="date"/>: the latest-starting period that covers it, else
		/// DefaultValue.
		/// </summary>
		public T Get(DateTime date)
		{
			for (int i = periods.Count - 1; i >= 0; i--)
				if (periods[i].Contains(date))
					return periods[i].Value;
			return DefaultValue;
		}

		public abstract bool Save();

		public abstract RowManager<T> GetRowManager();

		/// <summary>
		/// What a row control shows for <paramref name="input"/> (default(T) for a new row).
		/// </summary>
		public abstract object GetUIValueFromTimelineValue(T input);

		/// <summary>
		/// The value entered in a row control.
		/// </summary>
		public abstract T GetValueFromUIValue(object input);

		internal void Clear()
		{
			periods.Clear();
		}

		private void Insert(TimelinePeriod<T> period)
		{
			int i = periods.Count;
			while (i > 0 && periods[i - 1].Start > period.Start)
				i--;
			periods.Insert(i, period);
		}

		private void MakeRoom(DateTime start, DateTime end)
		{
			foreach (TimelinePeriod<T> p in periods.ToArray())
			{
				if (p.End < start || p.Start > end)
					continue;
				if (p.Start >= start && p.End <= end)
					periods.Remove(p);
				else if (p.Start < start && p.End > end)
				{
					DateTime oldEnd = p.End;
					p.End = start.AddSeconds(-1);
					Insert(new TimelinePeriod<T>(p.Value, end.AddSeconds(1), oldEnd));
				}
				else if (p.Start < start)
					p.End = start.AddSeconds(-1);
				else
				{
					periods.Remove(p);
					p.Start = end.AddSeconds(1);
					Insert(p);
				}
			}
		}
	}
}
