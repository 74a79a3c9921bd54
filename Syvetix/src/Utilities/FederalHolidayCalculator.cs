/*
 * Decides whether a date is a US federal holiday by building each year's dates from fixed days and
 * weekday rules. The dates for 2000 through 2040 are computed once into a set of midnight tick
 * counts. Years outside that range are generated again on each call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Syvetix.Extensions;

namespace Syvetix.Utilities
{
    // Internal since this is included via dependency injection
    internal class FederalHolidayCalculator : IFederalHolidayCalculator
    {
        private const int CACHE_YEAR_MIN = 2000;
        private const int CACHE_YEAR_MAX = 2040;

        private static readonly ISet<Int64> _CachedHolidayTicksFor2000To2040;

        static FederalHolidayCalculator()
        {
            // The count is max minus min plus one, which is 41 years, so both 2000 and 2040 are
            // cached.
            _CachedHolidayTicksFor2000To2040 =
                Enumerable.Range(CACHE_YEAR_MIN, CACHE_YEAR_MAX - CACHE_YEAR_MIN + 1)
                    .Select(GetUSFederalHolidaysFor)
                    .SelectMany(x => x)
                    .Select(x => x.Ticks)
                    .ToSet();
        }

        private static IEnumerable<DateTime> GetUSFederalHolidaysFor(Int32 year)
        {
            yield return new DateTime(year, 1, 1); // New Year
            yield return new DateTime(year, 1, 15).GetNextDayOfWeek(DayOfWeek.Monday, true); // MLK
            yield return new DateTime(year, 2, 15).GetNextDayOfWeek(DayOfWeek.Monday, true); // Presidents
            yield return new DateTime(year, 5, 25).GetNextDayOfWeek(DayOfWeek.Monday, true); // Memorial
            yield return new DateTime(year, 7, 4); // Independence
            yield return new DateTime(year, 9, 1).GetNextDayOfWeek(DayOfWeek.Monday, true); // Labor
            yield return new DateTime(year, 10, 8).GetNextDayOfWeek(DayOfWeek.Monday, true); // Columbus
            yield return new DateTime(year, 11, 11); // Veterans
            yield return new DateTime(year, 11, 22).GetNextDayOfWeek(DayOfWeek.Thursday, true); // Thanksgiving
            yield return new DateTime(year, 12, 25); // Christmas
        }

        public Boolean IsFederalHoliday(DateTime dt)
        {
            // The time of day is dropped before the lookup, so any moment on a holiday matches.
            // Fixed dates such as July 4 are matched as given, even when they fall on a weekend.
            return dt.Year >= CACHE_YEAR_MIN && dt.Year <= CACHE_YEAR_MAX
                ? _CachedHolidayTicksFor2000To2040.Contains(dt.Date.Ticks)
                : GetUSFederalHolidaysFor(dt.Year).Contains(dt.Date);
        }
    }
}
