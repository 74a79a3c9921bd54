using System;
using System.Collections.Generic;
using System.Linq;
using Syvetix.Types;
using Syvetix.Utilities;

namespace Syvetix.Extensions {
    public static class DateTimeExtensions {

        /// <summary>
        /// One shared calculator that every IsFederalHoliday call uses when no calculator is
        /// passed, including the ones made by AddBusinessDays.
        /// </summary>
        private static readonly FederalHolidayCalculator DefaultFederalHolidayCalculator = new FederalHolidayCalculator();

        /// <summary>
        /// Gets the age (in years) given a birthdate.
        /// </summary>
        /// <param name="birthDate">The birthdate.</param>
        /// <returns>Age in years.</returns>
        public static int GetAge(this DateTime birthDate) {

            return GetAge(birthDate, DateTime.Now);
        }

        /// <summary>
        /// Gets the age (in years) of a person, given a birthdate while also specifying the ability to compute the age = now.
        /// </summary>
        /// <param name="birthDate">The birth date.</param>
        /// <param name="compareToDate">The now date.</param>
        /// <returns>Age in years.</returns>

        public static int GetAge(this DateTime birthDate, DateTime compareToDate) {
            // The raw year difference is one too high until the birthday has come around in the
            // comparison year.
            int age = compareToDate.Year - birthDate.Year;

            // Subtracting the age from the comparison date lands in the birth year, so one
            // comparison checks the month, day and time together. Born 15 June and compared on 14
            // June 24 years later gives 24, then 23. For a 29 February birth in a non-leap year,
            // 28 February moves back to 28 February, which is still before the birthday, so the
            // year counts from 1 March.
            if (birthDate > compareToDate.AddYears(-age)) {
                age--;
            }

            return age;
        }

        #region CONVERT
        /// <summary>
        /// Provides the standard date format as: 10/02/2016 11:59 PM
        /// </summary>
        /// <param name="dateTime"></param>
        /// <returns></returns>
        public static string ConvertToStandardDateWithTimeFormat (DateTime dateTime) {
            // hh is the 12-hour clock and tt the AM/PM marker. The "/" and the marker come from
            // the current culture, so the output is not the same under every locale.
            return string.Format("{0:MM/dd/yyyy hh:mm tt}", dateTime);
        }

        #endregion

        /// <summary>
        /// Sets the smallest time unit of the calling DateTime instance, while maintaining its DateTimeKind.
        /// </summary>
        /// <param name="date">The instance to be mutated.</param>
        /// <param name="trimToValue">The smallest unit of measure to be maintained.</param>
        /// <returns>New date trimmed to the smallest unit of measure.</returns>
        public static DateTime TrimDate(this DateTime date, long trimToValue) {
            // Drops the remainder of the ticks below trimToValue, e.g. TimeSpan.TicksPerMinute
            // zeroes seconds and below. Zero throws DivideByZeroException. A value not dividing
            // the larger units evenly trims to multiples counted from DateTime.MinValue.
            return new DateTime(date.Ticks - date.Ticks % trimToValue, date.Kind);
        }

        #region DAY MONTH AND YEAR METHODS


        /// <summary>
        /// Gets first date of month
        /// </summary>
        /// <param name="dt">The dt.</param>
        /// <returns></returns>
        public static DateTime GetFirstDateOfMonth(this DateTime dt) {
            // The time of day is dropped and the result's Kind is Unspecified, whatever the
            // input's Kind.
            return new DateTime(dt.Year, dt.Month, 1);
        }


        /// <summary>
        /// Gets the last date of month.
        /// </summary>
        /// <param name="dt">The dt.</param>
        /// <returns></returns>
        public static DateTime GetLastDateOfMonth(this DateTime dt) {
            // Going to the first day, forward a month and back a day avoids per-month day counts
            // and handles leap years. December of year 9999 throws ArgumentOutOfRangeException on
            // AddMonths.
            return dt.GetFirstDateOfMonth().AddMonths(1).AddDays(-1);
        }


        /// <summary>
        /// Gets first date of next month
        /// </summary>
        /// <param name="dt">The dt.</param>
        /// <returns></returns>
        public static DateTime GetFirstDateOfNextMonth(this DateTime dt) {
            // Result has no time part and Kind Unspecified, as with GetFirstDateOfMonth.
            return dt.GetFirstDateOfMonth().AddMonths(1);
        }


        /// <summary>
        /// Determines if the given datetime is the last day of the current month.
        /// </summary>
        /// <param name="dt">The dt.</param>
        /// <returns><c>true</c> if [is last day of month] [the specifed datetime]; otherwise, <c>false</c>.</returns>
        public static bool IsLastDayOfMonth(this DateTime dt) {
            // Compares only the day number. The time of day does not matter.
            return dt.Day == DateTime.DaysInMonth(dt.Year, dt.Month);
        }

        #endregion

        #region FEDERAL HOLIDAY AND WEEKEND METHODS


        /// <summary>
        /// Determines if the passed DateTime is considered a federal holiday.
        /// </summary>
        /// <param name="dt">DateTime to check against federal holidays.</param>
        /// <returns>True if it is, false if it is not.</returns>
        public static bool IsFederalHoliday(this DateTime dt, IFederalHolidayCalculator federalHolidayCalculator = null) {
            // A null calculator falls back to the shared default instance.
            return (federalHolidayCalculator ?? DefaultFederalHolidayCalculator).IsFederalHoliday(dt);
        }


        /// <summary>
        /// Determines if the date is either Saturday or Sunday.
        /// </summary>
        /// <param name="dt">The dt.</param>
        /// <returns></returns>
        public static bool IsWeekend(this DateTime dt) {
            // Only Saturday and Sunday count. Holidays are not weekends here.
            return dt.DayOfWeek == DayOfWeek.Saturday || dt.DayOfWeek == DayOfWeek.Sunday;
        }

        // http://stackoverflow.com/questions/6346119/datetime-get-next-tuesday

        /// <summary>
        /// Gets the next day of week.  Returns the current date if that's what's looked for.
        /// </summary>
        /// <param name="dt">The dt.</param>
        /// <param name="day">The day.</param>
        /// <returns></returns>
        public static DateTime GetNextDayOfWeek(this DateTime dt, DayOfWeek day, bool considerThisDay = false) {

            // Only with considerThisDay does a matching weekday return itself. Otherwise the same
            // weekday gives the date one week later.
            if (considerThisDay && dt.DayOfWeek == day) {
                return dt.Date;
            }

            var result = dt;
            // Seven consecutive days cover every DayOfWeek, so this loop always returns before it
            // ends.
            for (var i = 1; i < 8; i++) {
                result = result.AddDays(1);
                if (result.DayOfWeek == day) {
                    // The time of day is dropped from the result.
                    return result.Date;
                }
            }

            // Reached only if the loop above ends without a match.
            throw new InvalidOperationException("Search should have been exhaustive.");
        }

        // http://stackoverflow.com/questions/1044688/add-a-number-of-business-days-to-a-given-date-excluding-weekend-days

        /// <summary>
        /// Adds the specified business days, while ignoring weekends and federal holidays.
        /// </summary>
        /// <param name="dt">The DateTime.</param>
        /// <param name="nthBusinessDay">Number of business days to add.  Can be negative to subtract.</param>
        /// <returns>The result of the DateTime plus or minus the specified number of business days.</returns>
        public static DateTime AddBusinessDays(this DateTime dt, int nthBusinessDay = 1) {

            // Extra days of slack beyond the 2n window so the search can step over weekends and
            // holidays near its end.
            const int maxSearchOffset = 5;

            if (nthBusinessDay < 0 && dt.Date < DateTime.MinValue.AddDays(maxSearchOffset)) {
                throw new ArgumentException("Can't search before DateTime.MinValue");
            }
            // Rejects starts so close to DateTime.MaxValue that AddDays in the loop would throw
            // ArgumentOutOfRangeException.
            if (nthBusinessDay >= 0 && dt.Date > (DateTime.MaxValue.Date).AddDays(-nthBusinessDay - maxSearchOffset)) {
                throw new ArgumentException("Can't search past DateTime.MaxValue");
            }

            // Zero counts as forward. Only negative counts walk backwards.
            var increment = nthBusinessDay > -1 ? 1 : -1;

            // The search window is twice the count plus the slack, signed by direction. n = 3
            // searches offsets 1 to 11, and n = -3 searches -1 to -11.
            var searchUntil = 2 * nthBusinessDay + (increment * maxSearchOffset);

            // for handling weekends and holidays
            var businessDays = 0;

            // The target is the absolute count. For zero the first business day found, counting
            // the start itself, is returned.
            var businessDayCheck = nthBusinessDay != 0
                ? increment > -1 ? nthBusinessDay : -nthBusinessDay
                : 1;

            // entering DateTime is the default - ignore it
            var start = nthBusinessDay == 0 ? 0 : increment;

            // For positive n, offset 0 is skipped so the start date is never counted. For n = 0,
            // offset 0 is included, so a business-day start returns itself and a weekend or
            // holiday start rolls forward.
            for (var offset = start; increment > -1 ? offset <= searchUntil : offset >= searchUntil; offset += increment) {

                var dtComparison = dt.AddDays(offset);

                // Holidays are always checked with the default calculator. No custom calculator
                // reaches this method.
                if (!dtComparison.IsWeekend() && !dtComparison.IsFederalHoliday()) {
                    businessDays++;
                }

                // handles both positive and negative days - same condition
                if (businessDays == businessDayCheck) {
                    // The returned date has no time of day, even when dt had one.
                    return dtComparison.Date;
                }
            }

            // Reached only when the window holds fewer than the requested business days.
            throw new InvalidOperationException("Search should have been exhaustive.");
        }

        #endregion

        #region MIN AND MAX


        /// <summary>
        /// Return the greater of two DateTimes.
        /// </summary>
        /// <param name="first">The first DateTime to compare.</param>
        /// <param name="second">The second DateTime to compare.</param>
        /// <returns></returns>
        public static DateTime Max(this DateTime first, DateTime second) {
            // Compares ticks only and ignores Kind. When the two are equal, second is returned.
            return first > second ? first : second;
        }


        /// <summary>
        /// Return the lesser of two DateTimes.
        /// </summary>
        /// <param name="first">The first DateTime to compare.</param>
        /// <param name="second">The second DateTime to compare.</param>
        /// <returns></returns>
        public static DateTime Min(this DateTime first, DateTime second) {
            // Compares ticks only and ignores Kind. When the two are equal, second is returned.
            return first < second ? first : second;
        }

        #endregion

        #region TO DATE PERIOD METHODS


        public static DatePeriod ToDatePeriod(this DateTime value) {
            return new DatePeriod(value);
        }


        /// <summary>
        /// Thois static method converts a collection of DateTime into a merged list.
        /// </summary>
        /// <param name="collection"></param>
        /// <returns></returns>
        public static DatePeriodMergingList ToMergedList(this IEnumerable<DateTime> collection) {
            // Each date becomes its own DatePeriod before the period list is merged.
            return collection.Select(x => x.ToDatePeriod()).ToMergedList();
        }

        #endregion

        public static string ToYMD(this DateTime dt) {
            // Hyphens are literal, but the year, month and day follow the current culture's
            // calendar.
            return dt.ToString("yyyy-MM-dd");
        }


    }
}
