/*
 * Tells whether a given date falls on a federal holiday.
 */
using System;

namespace Syvetix.Utilities {
    public interface IFederalHolidayCalculator {
        bool IsFederalHoliday(DateTime dt);
    }
}
