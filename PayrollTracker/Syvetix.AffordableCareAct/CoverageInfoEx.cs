/*
 * Wraps a coverage record with its still-selectable categories, its last confirmed category and a
 * flag for refreshing employee-only entries.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Syvetix.AffordableCareAct
{
    public class CoverageInfoEx
    {
        /// <summary>
        /// Null entries sort after non-null ones; otherwise entries are ordered by
        /// CoverageInfo.Code.
        /// </summary>
        public static int SortCompare(CoverageInfoEx c1, CoverageInfoEx c2)
        {
            return c1 == null ? 1 : c2 == null ? -1 : c1.CoverageInfo.Code.CompareTo(c2.CoverageInfo.Code);
        }

        public List<CoverageCategory> AvailableCategories;

        public CoverageInformation CoverageInfo;

        public CoverageCategory OriginalCategory;

        public bool NeedToUpdateEEOnly;
    }
}
