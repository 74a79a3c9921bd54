/*
 * Builds a DatePeriodMergingList from any sequence of DatePeriod values, as a fluent extension
 * over its constructor.
 */
using System.Collections.Generic;
using Syvetix.Types;

namespace Syvetix.Extensions {
    public static class DatePeriodExtensions {
        public static DatePeriodMergingList ToMergedList(this IEnumerable<DatePeriod> collection) {
            return new DatePeriodMergingList(collection);
        }
    }
}
