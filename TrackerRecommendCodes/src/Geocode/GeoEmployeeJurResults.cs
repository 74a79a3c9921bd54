/*
 * Shows the outcome of a geocoding run as one page of a wizard. Each time the page action runs, it
 * reads the tax-code comparisons held in the shared wizard state and counts suggestions, affected
 * employees and employees that could not be geocoded. It writes those counts into the labels and
 * logs a summary event. It then either enables Next so the user can review the results, or
 * switches to a "no updates" message with Finish enabled.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Syvetix.PayrollInspector.Geocode;
using Syvetix.PayrollInspector.PayrollInspectorPackageStuffs;
using Syvetix.PayrollInspector.Trackers;
using Syvetix.WizardControl;

namespace Syvetix.PayrollInspector.Geocode
{
	/// <summary>
	/// Wizard page whose controls are laid out in InitializeComponent and filled in by
	/// WizPerformPageAction.
	/// </summary>
	public class GeoEmployeeJurResults : WizardPage
	{
		private IContainer components = null;

		private Label labHeader;

		private Label labSuggestionsCount;

		private Label labEECount;

		private Label labErrorDesc;

		private Label labUpdateDesc;

		private Label label1;

		private Label label2;

		private Label label3;

		private FlowLayoutPanel flowLayoutPanel1;

		private FlowLayoutPanel flowLayoutPanel2;

		private FlowLayoutPanel flowLayoutPanel3;

		private Label label4;

		private Label labUncertainEECount;

		private Label label6;

		private FlowLayoutPanel flowLayoutPanel4;

		private Label label7;

		private Label labUncertainSuggestions;

		private Label label9;

		private Label labErrors;

		private Label lRawEmployeesInspected;

		private Label label5;

		private Label label8;

		/// <summary>
		/// The page's State, cast to GeocodeResultsForWizard; the cast throws if the wizard
		/// supplied a state of any other type.
		/// </summary>
		private GeocodeResultsForWizard pState => (GeocodeResultsForWizard)base.State;

		public GeoEmployeeJurResults()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Sets the page to its normal results layout first, so a later "nothing found" pass can
		/// override it and a re-entry restores it.
		/// </summary>
		public override void WizPerformPageAction(NavigationDirection nd)
		{
			base.WizPerformPageAction(nd);
			// A fresh GUID on every call, passed as an argument to whichever log call runs below.
			string text = Guid.NewGuid().ToString();
			labHeader.Text = "The following errors and/or updates were found in your employees' tax codes. Click 'Next' to begin reviewing the results. We'll apply any changes you select at the end of the wizard.";
			labSuggestionsCount.Visible = true;
			labEECount.Visible = true;
			labErrorDesc.Visible = true;
			labUncertainSuggestions.Visible = true;
			labUncertainSuggestions.Visible = true;
			flowLayoutPanel1.Visible = true;
			flowLayoutPanel2.Visible = true;
			flowLayoutPanel2.Visible = true;
			base.DisplayButtons = WizardButtonSets.StandardButtons;
			WizButtonsDisableFinish();
			WizButtonsEnableNext();
			lRawEmployeesInspected.Text = pState.TotalEmployeesInvestigatedCount.ToString("N0");
			// Counts actionable suggestions: rows that are not TrueUp, Error or Inactive and were
			// not ignored.
			int num = (from c in pState.GeoTaxCodeComparisons
				where c.ConflictType != GeoTaxCodeConflictType.TrueUp && c.ConflictType != GeoTaxCodeConflictType.Error && !c.Ignored && c.ConflictType != GeoTaxCodeConflictType.Inactive
				select c).Count();
			// Same filter as above, but counts each employee once; for example, three matching
			// rows for two employees give 2.
			int num2 = (from row in pState.GeoTaxCodeComparisons
				where row.ConflictType != GeoTaxCodeConflictType.TrueUp && row.ConflictType != GeoTaxCodeConflictType.Error && !row.Ignored && row.ConflictType != GeoTaxCodeConflictType.Inactive
				select row.EmployeeID).Distinct().Count();
			// Counts certain non-TrueUp, non-Error rows regardless of Ignored or Inactive;
			// together with num7 it decides which branch runs below.
			int num3 = (from row in pState.GeoTaxCodeComparisons
				where row.ConflictType != GeoTaxCodeConflictType.TrueUp && row.ConflictType != GeoTaxCodeConflictType.Error && row.IsCertain
				select row).Count();
			_ = (from row in pState.GeoTaxCodeComparisons
				where row.ConflictType != GeoTaxCodeConflictType.TrueUp && row.ConflictType != GeoTaxCodeConflictType.Error && row.IsCertain && !row.Ignored && row.ConflictType != GeoTaxCodeConflictType.Inactive
				select row.EmployeeID).Distinct().Count();
			// Uncertain actionable rows; used only in the summary log message.
			int num5 = (from row in pState.GeoTaxCodeComparisons
				where row.ConflictType != GeoTaxCodeConflictType.TrueUp && row.ConflictType != GeoTaxCodeConflictType.Error && !row.IsCertain && !row.Ignored && row.ConflictType != GeoTaxCodeConflictType.Inactive
				select row).Count();
			_ = (from row in pState.GeoTaxCodeComparisons
				where row.ConflictType != GeoTaxCodeConflictType.TrueUp && row.ConflictType != GeoTaxCodeConflictType.Error && !row.IsCertain && !row.Ignored && row.ConflictType != GeoTaxCodeConflictType.Inactive
				select row.EmployeeID).Distinct().Count();
			// Employees with at least one Error row that was not ignored, counted once each.
			int num7 = (from row in pState.GeoTaxCodeComparisons
				where row.ConflictType == GeoTaxCodeConflictType.Error && !row.Ignored
				select row.EmployeeID).Distinct().Count();
			// Cleared first so that text from an earlier pass does not remain when there are no
			// errors now.
			labErrors.Text = string.Empty;
			if (num7 > 0)
			{
				// Picks singular or plural wording; for example, 1 gives "1 employee could not be
				// Geocoded" and 1,250 gives "1,250 employees could not be Geocoded".
				labErrors.Text = num7.ToString("N0") + ((num7 > 1) ? " employees could not be Geocoded" : " employee could not be Geocoded");
				labErrors.AutoSize = true;
			}
			// The empty state applies only when there are no certain suggestions and no errors;
			// with num3 = 0 and num7 = 2 the else branch runs, so Next stays enabled.
			if (num3 == 0 && num7 == 0)
			{
				labHeader.Text = "No updates were found for your employee tax codes. Click 'Finish' to close the wizard or click 'Back' to try a different filter.";
				labSuggestionsCount.Visible = false;
				labEECount.Visible = false;
				labErrorDesc.Visible = false;
				labUncertainSuggestions.Visible = false;
				labUncertainSuggestions.Visible = false;
				base.DisplayButtons = WizardButtonSets.StandardButtonsWithFinish;
				flowLayoutPanel1.Visible = false;
				flowLayoutPanel2.Visible = false;
				flowLayoutPanel2.Visible = false;
				TheirCompanyLogger.For(null).LogFullEvent(null, "Tracker.ResolutionWizard", TrackerVariables.MyTrackerID, text, EventInitiators.System, "No Tax Code Suggestions Found Of Any Kind");
				WizButtonsDisableNext();
				WizButtonsEnableFinish();
			}
			else
			{
				labSuggestionsCount.Text = num.ToString("N0");
				labEECount.Text = num2.ToString("N0");
				TheirCompanyLogger.For(null).LogFullEvent(null, "Tracker.ResolutionWizard", TrackerVariables.MyTrackerID, text, EventInitiators.System, "Summarizing Tax Geocode Results For User", num.ToString("N0") + " Certain Suggestions Found , " + num5.ToString("N0") + " Uncertain Suggestions Fonud.");
				labUncertainSuggestions.Visible = false;
				labUncertainSuggestions.Visible = false;
				// Substitutes the package short name for the [Package] token; once the token is
				// replaced, later passes find nothing to change.
				labUpdateDesc.Text = labUpdateDesc.Text.Replace("[Package]", PackageStuffs.ShortName);
				labErrorDesc.Text = labErrorDesc.Text.Replace("[Package]", PackageStuffs.ShortName);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the fixed layout; flowLayoutPanel3, flowLayoutPanel4 and label9 start hidden, and
		/// labErrors starts with no text.
		/// </summary>
		private void InitializeComponent()
		{
			this.labHeader = new System.Windows.Forms.Label();
			this.labSuggestionsCount = new System.Windows.Forms.Label();
			this.labEECount = new System.Windows.Forms.Label();
			this.labErrorDesc = new System.Windows.Forms.Label();
			this.labUpdateDesc = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
			this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
			this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
			this.label4 = new System.Windows.Forms.Label();
			this.labUncertainEECount = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.flowLayoutPanel4 = new System.Windows.Forms.FlowLayoutPanel();
			this.label7 = new System.Windows.Forms.Label();
			this.labUncertainSuggestions = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.labErrors = new System.Windows.Forms.Label();
			this.lRawEmployeesInspected = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.flowLayoutPanel1.SuspendLayout();
			this.flowLayoutPanel2.SuspendLayout();
			this.flowLayoutPanel3.SuspendLayout();
			this.flowLayoutPanel4.SuspendLayout();
			base.SuspendLayout();
			this.labHeader.Font = new System.Drawing.Font("Segoe UI", 8.25f);
			this.labHeader.Location = new System.Drawing.Point(8, 10);
			this.labHeader.Name = "labHeader";
			this.labHeader.Size = new System.Drawing.Size(492, 45);
			this.labHeader.TabIndex = 1;
			this.labHeader.Text = "The Dynamics Payroll Inspector has finished Geocoding your employee addresses, researching their resident and workplace taxing jurisdictions, and calculating tax code suggestions. ";
			this.labSuggestionsCount.Font = new System.Drawing.Font("Segoe UI", 20f);
			this.labSuggestionsCount.Location = new System.Drawing.Point(177, 0);
			this.labSuggestionsCount.Margin = new System.Windows.Forms.Padding(0);
			this.labSuggestionsCount.Name = "labSuggestionsCount";
			this.labSuggestionsCount.Size = new System.Drawing.Size(100, 37);
			this.labSuggestionsCount.TabIndex = 3;
			this.labSuggestionsCount.Text = "29,000";
			this.labSuggestionsCount.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.labEECount.Font = new System.Drawing.Font("Segoe UI", 20f);
			this.labEECount.Location = new System.Drawing.Point(41, 0);
			this.labEECount.Margin = new System.Windows.Forms.Padding(0);
			this.labEECount.Name = "labEECount";
			this.labEECount.Size = new System.Drawing.Size(100, 37);
			this.labEECount.TabIndex = 8;
			this.labEECount.Text = "20,999";
			this.labEECount.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.labErrorDesc.AutoSize = true;
			this.labErrorDesc.Font = new System.Drawing.Font("Segoe UI", 8.25f);
			this.labErrorDesc.Location = new System.Drawing.Point(8, 333);
			this.labErrorDesc.Name = "labErrorDesc";
			this.labErrorDesc.Size = new System.Drawing.Size(322, 13);
			this.labErrorDesc.TabIndex = 9;
			this.labErrorDesc.Text = "Click 'Next' to view and apply Payroll Inspector's suggestions.";
			this.labUpdateDesc.Font = new System.Drawing.Font("Segoe UI", 11f);
			this.labUpdateDesc.Location = new System.Drawing.Point(3, 0);
			this.labUpdateDesc.Name = "labUpdateDesc";
			this.labUpdateDesc.Size = new System.Drawing.Size(171, 37);
			this.labUpdateDesc.TabIndex = 7;
			this.labUpdateDesc.Text = "and found";
			this.labUpdateDesc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label1.Font = new System.Drawing.Font("Segoe UI", 11f);
			this.label1.Location = new System.Drawing.Point(3, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(35, 37);
			this.label1.TabIndex = 12;
			this.label1.Text = "for";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.label2.Font = new System.Drawing.Font("Segoe UI", 11f);
			this.label2.Location = new System.Drawing.Point(280, 0);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(150, 37);
			this.label2.TabIndex = 13;
			this.label2.Text = "suggested change(s)";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label3.Font = new System.Drawing.Font("Segoe UI", 11f);
			this.label3.Location = new System.Drawing.Point(144, 0);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(100, 37);
			this.label3.TabIndex = 14;
			this.label3.Text = "employee(s)";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.flowLayoutPanel1.Controls.Add(this.labUpdateDesc);
			this.flowLayoutPanel1.Controls.Add(this.labSuggestionsCount);
			this.flowLayoutPanel1.Controls.Add(this.label2);
			this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.flowLayoutPanel1.Location = new System.Drawing.Point(79, 96);
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			this.flowLayoutPanel1.Size = new System.Drawing.Size(452, 39);
			this.flowLayoutPanel1.TabIndex = 15;
			this.flowLayoutPanel2.Controls.Add(this.label1);
			this.flowLayoutPanel2.Controls.Add(this.labEECount);
			this.flowLayoutPanel2.Controls.Add(this.label3);
			this.flowLayoutPanel2.Location = new System.Drawing.Point(215, 141);
			this.flowLayoutPanel2.Name = "flowLayoutPanel2";
			this.flowLayoutPanel2.Size = new System.Drawing.Size(270, 51);
			this.flowLayoutPanel2.TabIndex = 16;
			this.flowLayoutPanel3.Controls.Add(this.label4);
			this.flowLayoutPanel3.Controls.Add(this.labUncertainEECount);
			this.flowLayoutPanel3.Controls.Add(this.label6);
			this.flowLayoutPanel3.Location = new System.Drawing.Point(215, 265);
			this.flowLayoutPanel3.Name = "flowLayoutPanel3";
			this.flowLayoutPanel3.Size = new System.Drawing.Size(270, 51);
			this.flowLayoutPanel3.TabIndex = 18;
			this.flowLayoutPanel3.Visible = false;
			this.label4.Font = new System.Drawing.Font("Segoe UI", 11f);
			this.label4.Location = new System.Drawing.Point(3, 0);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(34, 37);
			this.label4.TabIndex = 12;
			this.label4.Text = "for:";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labUncertainEECount.Font = new System.Drawing.Font("Segoe UI", 20f);
			this.labUncertainEECount.Location = new System.Drawing.Point(40, 0);
			this.labUncertainEECount.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
			this.labUncertainEECount.Name = "labUncertainEECount";
			this.labUncertainEECount.Size = new System.Drawing.Size(100, 37);
			this.labUncertainEECount.TabIndex = 8;
			this.labUncertainEECount.Text = "90,999";
			this.labUncertainEECount.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.label6.Font = new System.Drawing.Font("Segoe UI", 11f);
			this.label6.Location = new System.Drawing.Point(146, 0);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(88, 37);
			this.label6.TabIndex = 14;
			this.label6.Text = "employee(s)";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.flowLayoutPanel4.Controls.Add(this.label7);
			this.flowLayoutPanel4.Controls.Add(this.labUncertainSuggestions);
			this.flowLayoutPanel4.Controls.Add(this.label9);
			this.flowLayoutPanel4.Location = new System.Drawing.Point(79, 220);
			this.flowLayoutPanel4.Name = "flowLayoutPanel4";
			this.flowLayoutPanel4.Size = new System.Drawing.Size(452, 39);
			this.flowLayoutPanel4.TabIndex = 17;
			this.flowLayoutPanel4.Visible = false;
			this.label7.Font = new System.Drawing.Font("Segoe UI", 11f);
			this.label7.Location = new System.Drawing.Point(3, 0);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(171, 37);
			this.label7.TabIndex = 7;
			this.label7.Text = "And Also:";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labUncertainSuggestions.Font = new System.Drawing.Font("Segoe UI", 20f);
			this.labUncertainSuggestions.Location = new System.Drawing.Point(177, 0);
			this.labUncertainSuggestions.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
			this.labUncertainSuggestions.Name = "labUncertainSuggestions";
			this.labUncertainSuggestions.Size = new System.Drawing.Size(100, 37);
			this.labUncertainSuggestions.TabIndex = 3;
			this.labUncertainSuggestions.Text = "90,999";
			this.labUncertainSuggestions.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.label9.Font = new System.Drawing.Font("Segoe UI", 11f);
			this.label9.Location = new System.Drawing.Point(283, 0);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(140, 37);
			this.label9.TabIndex = 13;
			this.label9.Text = "possible change(s)";
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label9.Visible = false;
			this.labErrors.Font = new System.Drawing.Font("Segoe UI", 11f);
			this.labErrors.ForeColor = System.Drawing.Color.Red;
			this.labErrors.Location = new System.Drawing.Point(57, 194);
			this.labErrors.Name = "labErrors";
			this.labErrors.Size = new System.Drawing.Size(209, 37);
			this.labErrors.TabIndex = 19;
			this.labErrors.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lRawEmployeesInspected.Font = new System.Drawing.Font("Segoe UI", 20f);
			this.lRawEmployeesInspected.Location = new System.Drawing.Point(255, 54);
			this.lRawEmployeesInspected.Name = "lRawEmployeesInspected";
			this.lRawEmployeesInspected.Size = new System.Drawing.Size(100, 37);
			this.lRawEmployeesInspected.TabIndex = 21;
			this.lRawEmployeesInspected.Text = "74,000";
			this.lRawEmployeesInspected.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.label5.Font = new System.Drawing.Font("Segoe UI", 11f);
			this.label5.Location = new System.Drawing.Point(40, 55);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(213, 37);
			this.label5.TabIndex = 22;
			this.label5.Text = "Payroll Inspector has inspected";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label8.Font = new System.Drawing.Font("Segoe UI", 11f);
			this.label8.Location = new System.Drawing.Point(358, 55);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(100, 37);
			this.label8.TabIndex = 23;
			this.label8.Text = "employees";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.Controls.Add(this.label8);
			base.Controls.Add(this.label5);
			base.Controls.Add(this.lRawEmployeesInspected);
			base.Controls.Add(this.labErrors);
			base.Controls.Add(this.flowLayoutPanel3);
			base.Controls.Add(this.flowLayoutPanel4);
			base.Controls.Add(this.flowLayoutPanel2);
			base.Controls.Add(this.flowLayoutPanel1);
			base.Controls.Add(this.labErrorDesc);
			base.Controls.Add(this.labHeader);
			base.Name = "GeoEmployeeJurResults";
			base.Size = new System.Drawing.Size(507, 350);
			base.WizDescription = "The next few pages will help you decide which employees to apply updates and/or fixes to.";
			base.WizTitle = "Employee Geocoding Results";
			this.flowLayoutPanel1.ResumeLayout(false);
			this.flowLayoutPanel2.ResumeLayout(false);
			this.flowLayoutPanel3.ResumeLayout(false);
			this.flowLayoutPanel4.ResumeLayout(false);
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
