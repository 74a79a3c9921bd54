/*
 * Serves as the abstract base for per-employee sick leave controls, carrying an employee result
 * and a sort key. Its static comparer orders controls by SortIndex, then by employee name.
 */
using Syvetix.Engines.SickLeaveRulesEngine;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Syvetix.PayrollInspector.Trackers.TrackerRecommendSickLeave
{
    public abstract class SickLeaveEmployeeControl : UserControl
    {
        public EmployeeSickLeaveRuleResult EESickLeaveResult = null;
        public int SortIndex = 0;

        protected SickLeaveEmployeeControl()
        {
        }

        /// <returns>1 if c1 is greater than c2, 0 if they are equal, -1 if c2 is greater than c1</returns>
        public static int SortCompare(SickLeaveEmployeeControl c1, SickLeaveEmployeeControl c2)
        {
            // A null c1 sorts after anything, so two nulls give 1 rather than 0.
            if (c1 == null)
                return 1;
            if (c2 == null)
                return -1;

            // Ties on SortIndex fall back to employee name, which requires EESickLeaveResult to be
            // set on both controls.
            if (c1.SortIndex == c2.SortIndex)
                return c1.EESickLeaveResult.EmpSickLeaveInfo.EmployeeName
                    .CompareTo(c2.EESickLeaveResult.EmpSickLeaveInfo.EmployeeName);
            else
                return c1.SortIndex.CompareTo(c2.SortIndex);
        }

        #region Designer

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // SickLeaveEmployeeControl
            // 
            this.Name = "SickLeaveEmployeeControl";
            this.Size = new System.Drawing.Size(316, 189);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
