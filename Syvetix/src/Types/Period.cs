using System;
using System.Collections.Generic;
using Syvetix.Conditions;

namespace Syvetix.Types {
    /// <summary>
    /// A simple object that encapsulates the startdate and enddate of a period
    /// </summary>
    public class Period : IEquatable<Period>
    {
        /// <summary>
        /// The start date of the period
        /// </summary>
        public DateTime StartDate { get; set; }

        /// <summary>
        /// The end date of the period. Is not valid if before startdate.
        /// </summary>
        public DateTime EndDate { get; set; }

        /// <summary>
        /// A parameterless constructor for this class. Marked as Obsolete
        /// to ensure that code using this library always uses the other constructor
        /// which validates the data as it's constructed.
        /// </summary>
        /// <remarks>Usage of this should be considered an error.</remarks>
        [Obsolete("Please use the other constructor, which includes validation")]
        public Period() { }

        /// <summary>
        /// Creates a new Period that starts at the provided date and ends at the
        /// provided date
        /// </summary>
        /// <param name="startDate">The start date of the period</param>
        /// <param name="endDate">The end date of the period</param>
        public Period(DateTime startDate, DateTime endDate) {
            // An end equal to the start is allowed and gives a zero-length period. The check runs
            // before either property is assigned.
            Condition.Requires(endDate, "endDate")
                .IsGreaterOrEqual(startDate, "endDate must be greater/equal to startDate");
            StartDate = startDate;
            EndDate = endDate;
        }

        /// <summary>
        /// Checks to see if this Period overlaps another period.
        /// </summary>
        /// <remarks>
        /// This is an inclusive check - if this.EndDate is the same as
        /// other.StartDate, this counts as overlapping. This is the case for
        /// the same scenario with other.EndDate
        /// </remarks>
        /// <param name="other">The other period to check against</param>
        /// <returns>If the two periods overlap</returns>
        public bool Overlaps(Period other) {
            // Inclusive at both ends, so a period ending exactly when the other starts overlaps
            // it. Periods a single tick apart, like consecutive ForMonth results, do not.
            return (StartDate <= other.EndDate && EndDate >= other.StartDate);
        }

        /// <summary>
        /// Checks to see if the provided datetime is contained within this period. A null datetime
        /// will always return false.
        /// </summary>
        /// <param name="datetime">The datetime to see if we contain it</param>
        /// <returns>If the datetime is within this period</returns>
        public bool Contains(DateTime? datetime) {
            if (datetime == null) { return false; }
            // The nullable is already known to have a value here. DateTime comparison uses ticks
            // only and ignores Kind.
            return StartDate <= datetime && EndDate >= datetime;
        }

        /// <summary>
        /// Checks if the provided date is contained within this period. The function
        /// truncates the provided date to its day component. If the datetime provided is null,
        /// it always returns false.
        /// </summary>
        /// <param name="date">The date to check to see if it's contained within this period</param>
        /// <returns>If that date is contained within this period</returns>
        public bool ContainsDate(DateTime? date) {
            if (date == null) { return false; }
            // Compares whole days, so with EndDate at June 1 09:00 a date of June 1 17:00 is
            // contained here, while Contains returns false for it.
            return StartDate.Date <= date.Value.Date && EndDate.Date >= date.Value.Date;
        }

        /// <summary>
        /// Checks to see if the provided period is contained within this period
        /// </summary>
        /// <param name="other">The period to check to see if it is contained in this period</param>
        /// <returns>If the other period is completely inside this one</returns>
        public bool Contains(Period other) {
            return StartDate <= other.StartDate && EndDate >= other.EndDate;
        }

        /// <summary>
        /// Gets the period corresponding to the given month. The time component is set
        /// to the beginning and/or end of the period. This could be January 1, 2016 at midnight to
        /// January 31, 2016 at 11:59:59 PM.
        /// </summary>
        /// <param name="dateInMonth">Any DateTime in the same month as the desired month.</param>
        /// <returns>The corresponding period</returns>
        public static Period ForMonth(DateTime dateInMonth) {
            // Time of day is dropped, and the result has Kind Unspecified whatever the input's
            // Kind was.
            var first = new DateTime(dateInMonth.Year, dateInMonth.Month, 1);
            // One tick before the next month starts, so February 2016 ends at Feb 29
            // 23:59:59.9999999 and back-to-back months never overlap. For December 9999, AddMonths
            // throws because the next month is past DateTime.MaxValue.
            var last = first.AddMonths(1).AddTicks(-1);
            return new Period(first, last);
        }

        /// <summary>
        /// Gets the period assuming the given year and month are true
        /// </summary>
        /// <param name="year">The full year to get the period for</param>
        /// <param name="month">The month to get the period for</param>
        /// <returns>The corresponding period</returns>
        public static Period ForMonth(int year, int month) {
            // These give named argument errors. Years above 9999 are not checked here, so the
            // DateTime constructor or AddMonths throws instead.
            Condition.Requires(year, "year").IsGreaterThan(0);
            Condition.Requires(month, "month").IsGreaterOrEqual(1);
            Condition.Requires(month, "month").IsLessOrEqual(12);

            var first = new DateTime(year, month, 1);
            var last = first.AddMonths(1).AddTicks(-1);
            return new Period(first, last);
        }

        /// <summary>
        /// Gets the period corresponding to the given year.
        /// </summary>
        /// <param name="year">The year to construct the period for</param>
        /// <returns>The corresponding year period</returns>
        public static Period ForYear(int year) {
            // Year 9999 throws, because the year after it cannot be built. Years below 1 throw as
            // well.
            return new Period(new DateTime(year, 1, 1),
                              new DateTime(year + 1, 1, 1).AddTicks(-1));
        }

        /// <summary>
        /// The difference, in days, between the start and end days. Note
        /// that this can be negative, though that's not a valid state.
        /// </summary>
        /// <remarks>
        /// Use DaysTotal for the number of days <em>in</em> a period with time, not just its
        /// signed distance
        /// </remarks>
        public int DaysDifference {
            get {
                // Dates are truncated before subtracting, so June 1 23:59 to June 2 00:01 gives 1.
                return (EndDate.Date - StartDate.Date).Days;
            }
        }

        /// <summary>
        /// The number of days (truncating time away) that this period covers.
        /// </summary>
        /// <remarks>
        /// Equal to DaysDifference + 1 (inclusive). Because
        /// it's truncating the time, two dates spanning a day boundary (11:59:59 PM June 1 and
        /// 12:00:01 AM June 2) will return 2 instead of 1. This is by design
        /// </remarks>
        public int DaysTotal {
            get {
                // ForMonth(2016, 2) gives 29 and ForYear(2016) gives 366.
                return DaysDifference + 1;
            }
        }

        /// <summary>
        /// Creates a copy of this period that has the start date replaced by
        /// the new one.
        /// </summary>
        /// <param name="newStartDate">The new start date for the new period</param>
        /// <returns>The new period</returns>
        public Period WithStartDate(DateTime newStartDate) {
            // Same rule the constructor enforces, checked against this period's end.
            Condition.Requires(newStartDate, "newStartDate").IsLessOrEqual(EndDate);
            return new Period(newStartDate, EndDate);
        }

        /// <summary>
        /// Creates a copy of this period that has the end date replaced by
        /// the new one.
        /// </summary>
        /// <param name="newEndDate">The new end date for the new period</param>
        /// <returns>The new period</returns>
        public Period WithEndDate(DateTime newEndDate) {
            Condition.Requires(newEndDate, "newEndDate").IsGreaterOrEqual(StartDate);
            return new Period(StartDate, newEndDate);
        }

        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        /// <param name="obj">The object to compare with the current object.</param>
        /// <returns>true if the specified object  is equal to the current object; otherwise, false.</returns>
        public override bool Equals(object obj) {
            // Anything that is not a Period becomes null and so compares unequal.
            return Equals(obj as Period);
        }

        /// <summary>
        /// Indicates whether the current object is equal to another object of the same type.
        /// </summary>
        /// <param name="other">An object to compare with this object.</param>
        /// <returns>true if the current object is equal to the <paramref name="other" /> parameter; otherwise, false.</returns>
        public bool Equals(Period other) {
            // Comparing with null here goes through the overloaded != operator, so that operator
            // must keep handling a null side without calling back into this method with a null
            // argument.
            return other != null &&
                   StartDate == other.StartDate &&
                   EndDate == other.EndDate;
        }

        /// <summary>
        /// Serves as the default hash function.
        /// </summary>
        /// <returns>A hash code for the current object.</returns>
        public override int GetHashCode() {
            // Hashes the same two values Equals compares. Both properties are settable, so
            // changing a period held in a hash set or dictionary key leaves it under its old hash.
            var hashCode = -1134829439;
            hashCode = hashCode * -1521134295 + StartDate.GetHashCode();
            hashCode = hashCode * -1521134295 + EndDate.GetHashCode();
            return hashCode;
        }

        /// <summary>
        /// Indicates if the two periods are equal
        /// </summary>
        /// <param name="period1">The first period</param>
        /// <param name="period2">The second period</param>
        /// <returns>If the two periods are equal</returns>
        public static bool operator ==(Period period1, Period period2) {
            // The default comparer treats two nulls as equal and one null as unequal before it
            // calls Equals(Period), so either operand may be null.
            return EqualityComparer<Period>.Default.Equals(period1, period2);
        }

        /// <summary>
        /// Indicates if the two periods are <em>not</em> equal
        /// </summary>
        /// <param name="period1">The first period</param>
        /// <param name="period2">The second period</param>
        /// <returns>If the two periods are not equal</returns>
        public static bool operator !=(Period period1, Period period2) {
            // Defined through == so the two operators always agree.
            return !(period1 == period2);
        }
    }
}
