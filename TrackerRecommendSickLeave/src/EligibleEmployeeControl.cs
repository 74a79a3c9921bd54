/*
 * Shows one employee's result for a single sick-leave rule, comparing the current balance and
 * year-to-date accrual with the recommended values. It lets the user choose to be reminded later,
 * to ignore the result, or to apply it. The constructor finds the rule's entry in the employee's
 * result list by name. Load then fills the labels and selects remind-me-later. Every radio-button
 * change is copied into the public flags and onto the rule result, so callers can read either one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Syvetix.Engines.SickLeaveRulesEngine;


namespace Syvetix.PayrollInspector.Trackers.TrackerRecommendSickLeave
{
	public partial class EligibleEmployeeControl : SickLeaveEmployeeControl
	{
		/// <summary>
		/// Position of the named rule in EESickLeaveResult.SickLeaveRuleResults; _result and every
		/// label read depend on it being a valid index.
		/// </summary>
		public int RuleIndex;
		public bool Remind;
		public bool Ignore;
		public bool Update;
		bool initializing = true;

		public EligibleEmployeeControl()
		{
			InitializeComponent();
			this.SortIndex = 1;
		}
		
		public void SetToUpdate()
		{
			// Checking the radio button also raises rbAny_CheckedChanged, which recomputes all
			// three flags; DoEvents lets the change paint before the caller continues.
			Update = this.EESickLeaveResult.SickLeaveRuleResults[RuleIndex].UserWantsToApplyThisResult = rbUpdateDynamics.Checked = true;
			Application.DoEvents();
		}
		public void SetToRemind()
		{
			Update = false;
			Remind = true;
			this.EESickLeaveResult.SickLeaveRuleResults[RuleIndex].UserWantsToApplyThisResult = false;
			rbRemindMeLater.Checked = true;

			Application.DoEvents();
		}
		public EligibleEmployeeControl(EmployeeSickLeaveRuleResult result, string ruleName)
			: this()
		{
			{
				this.EESickLeaveResult = result;
				HashSet<string> rulePredicate = new HashSet<string>{ruleName};
				// FindIndex returns -1 when no entry has this rule name, so the result list is
				// expected to contain it.
				RuleIndex = result.SickLeaveRuleResults.FindIndex(r => rulePredicate.Contains(r.RuleName));
			}

			// Completed results take sort key 2 instead of the default 1.
			if (this._result.EligibilityStatus == SickLeaveRuleEligibilityStatus.Completed)
			{
				SortIndex = 2;
			}

		}

		private void EligibleEmployeeControl_Load(object sender, EventArgs e)
		{
			initializing = true;
			SetLables();

			// This raises rbAny_CheckedChanged, so the rule result starts with both apply and
			// ignore set to false.
			rbRemindMeLater.Checked = true;

			setRbVisability();
			initializing = false;
			// The control must already have a parent here; the width leaves a 10-pixel margin.
			Width = Parent.Width - 10;

		}

		private void setRbVisability()
		{
			// Completed hides every choice and Eligible shows them all; any other status keeps the
			// designer's default visibility.
			if (this._result.EligibilityStatus == SickLeaveRuleEligibilityStatus.Completed)
			{
				rbIgnore.Visible = false;
				rbRemindMeLater.Visible = false;
				rbUpdateDynamics.Visible = false;
				return;
			}
			if (this._result.EligibilityStatus == SickLeaveRuleEligibilityStatus.Eligible)
			{
				rbIgnore.Visible = true;
				rbRemindMeLater.Visible = true;
				rbUpdateDynamics.Visible = true;
				return;
			}

		}

		SickLeaveRuleResult _result { get { return this.EESickLeaveResult.SickLeaveRuleResults[RuleIndex]; } }
		private void SetLables()
		{
			lblEmployeeName.Text = string.Format("{0} ({1})", this.EESickLeaveResult.EmpSickLeaveInfo.EmployeeName, this.EESickLeaveResult.EmpSickLeaveInfo.EmployeeID);
			// The employee-specific wording is rewritten after the short description, e.g. "This
			// employee has accrued 40 hours" becomes "They have accrued 40 hours".
			lblDescription.Text = string.Format("{0} {1}", _result.ShortDescription, _result.ResultDescription.StartsWith("This employee has") ? _result.ResultDescription.Replace("This employee has", "They have") : _result.ResultDescription);
			lblDescription.Width = this.Parent.Width - 50;



			// The N format gives grouped digits with two decimals, e.g. 1234.5 shows as 1,234.50
			// under an en-US culture.
			lblOriginalAvailableBalance.Text = string.Format("Available Balance: {0} hours", _result.CurrentSickLeaveInfo.CurrentBalance.ToString("N"));
			lblOriginalAccrued.Text = string.Format("Accrued YTD: {0} hours", _result.CurrentSickLeaveInfo.YTDAccrued.ToString("N"));
			lblUpdateAvailableBalance.Text = string.Format("Available Balance: {0} hours", this.EESickLeaveResult.SickLeaveRuleResults[RuleIndex].RecommendedBalance.ToString("N"));
			lblUpdateAccrued.Text = string.Format("Accrued YTD: {0} hours", this.EESickLeaveResult.SickLeaveRuleResults[RuleIndex].RecommendedAccrual.ToString("N"));
		}



		public void UpdateGP()
		{
		}


		private void rbAny_CheckedChanged(object sender, EventArgs e)
		{
			// Each flag is rebuilt from the current state of all three buttons rather than from
			// the sender, so it does not matter which button raised the event.
			Update = this.EESickLeaveResult.SickLeaveRuleResults[RuleIndex].UserWantsToApplyThisResult = rbUpdateDynamics.Checked;
			Remind = rbRemindMeLater.Checked;
			Ignore = this.EESickLeaveResult.SickLeaveRuleResults[RuleIndex].Ignore = rbIgnore.Checked;

		}

		private void llExplination_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			var resultDescWindow = new SickLeaveResultDescriptionDialog(_result.RuleName, this.EESickLeaveResult.EmpSickLeaveInfo.EmployeeName, _result.ResultDescription);
			resultDescWindow.ShowDialog();
		}
	}

}
