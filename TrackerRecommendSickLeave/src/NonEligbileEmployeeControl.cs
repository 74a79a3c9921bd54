/*
 * Shows a read-only summary of one employee's result for a named sick-leave rule, with no choices
 * offered. The constructor finds the rule's entry by name and fills the name and description
 * labels directly. The control takes sort key 3.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Syvetix.Engines.SickLeaveRulesEngine;


namespace Syvetix.PayrollInspector.Trackers.TrackerRecommendSickLeave
{
	public partial class NonEligbileEmployeeControl : SickLeaveEmployeeControl
	{
		public int RuleIndex;

		bool initializing = true;

		public NonEligbileEmployeeControl()
		{
			InitializeComponent();
			this.SortIndex = 3;
		}

		public NonEligbileEmployeeControl(EmployeeSickLeaveRuleResult result, string ruleName)
			: this()
		{
			{
				this.EESickLeaveResult = result;
				HashSet<string> rulePredicate = new HashSet<string> { ruleName };
				// FindIndex yields -1 if no entry matches ruleName, and the next lines index with
				// it, so the list must contain the rule.
				RuleIndex = result.SickLeaveRuleResults.FindIndex(r => rulePredicate.Contains(r.RuleName));
			}
			lblEmployeeName.Text = string.Format("{0} ({1})", this.EESickLeaveResult.EmpSickLeaveInfo.EmployeeName, this.EESickLeaveResult.EmpSickLeaveInfo.EmployeeID);
			lblDescription.Text = string.Format(this.EESickLeaveResult.SickLeaveRuleResults[RuleIndex].ResultDescription);

		}

		private void EligibleEmployeeControl_Load(object sender, EventArgs e)
		{

		}
	}
}
