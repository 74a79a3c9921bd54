/*
 * Holds a dated history of monthly employee-only costs for one coverage code, edited as decimal
 * periods in a timeline panel. The static factory picks the code and default value, attaches the
 * timeline to the coverage and loads the stored rows. UpdateCosts compares the latest value with
 * the current default and writes a changed value back through the settings store. Values go to the
 * UI as en-US currency text and are parsed back from the row's text box. Save sends every period
 * to the store as one row each.
 */
#region Includes

using System.Windows.Forms;

using Syvetix.AffordableCareAct;
using Syvetix.TimeTools;
using Syvetix.TimeTools.Controls;

using IDpiDataSource.Models;

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;

#endregion

namespace Syvetix.PayrollInspector.Trackers.TrackerAcaEmployeeCoverage.WizardPages
{
	public class GPCoverageCostTimeline : Timeline<decimal>
	{
		private enum TimelineType
		{
			/// <summary>
			/// The timeline will overwrite the current one with each 'add' of a Timeline Period
			/// </summary>
			OverwriteOnly,
			OverwriteWithFillForward,
			OverwriteWithCreateNew

		}
		IAcaSettingsStore acaSettingsStore;
		TimelineType type;
		public CoverageInformation CoverageTag
		{
			get { return Tag as CoverageInformation; }
			set { Tag = value; }
		}
		/// <summary>
		/// Lets currency text such as "$1,234.50" or "1,234.50-" parse, so text made by
		/// GetUIValueFromTimelineValue can be read back.
		/// </summary>
		NumberStyles style = NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite | NumberStyles.AllowLeadingSign | NumberStyles.AllowTrailingSign | NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands | NumberStyles.AllowCurrencySymbol;
		System.Globalization.CultureInfo culture = System.Globalization.CultureInfo.CreateSpecificCulture("en-US");
		/// <summary>
		/// Private, so instances come only from GetHistoricalEEOnlyCostTimelineForCode. MaxValue is
		/// one second before 2100-01-01, which is 2099-12-31 23:59:59, so the range ends
		/// inclusively on the last day of 2099.
		/// </summary>
		GPCoverageCostTimeline()
		{
			MinValue = new DateTime(1900, 1, 1);
			MaxValue = (new DateTime(2100, 1, 1)).AddSeconds(-1);
		}
		public override bool Save()
		{
			// A missing tag or empty code returns false before the store is called.
			string codeToSave = CoverageTag?.Code ?? "";
			if (codeToSave == "")
				return false;
			List<AcaHistoricalCoverageRow> newItems = TimelinePeriods.Select(a=> new AcaHistoricalCoverageRow() {  Code = codeToSave, StartDate = a.Start, EndDate = a.End,  Value =a.Value }).ToList();
			// With no periods, one row carrying only the code is still sent, so the call always
			// names the code it refers to.
			if (!newItems.Any())
				newItems.Add(new AcaHistoricalCoverageRow() { Code = codeToSave });

			return acaSettingsStore.SaveTimeLine(newItems);
		}

		/// <summary>
		/// Read only when GetRowManager builds the note text, so it must be set before the row
		/// manager is created.
		/// </summary>
		public bool UsePayrollCodesForHealthVersusHRCodes;// You can set this after the fact... 
		public bool EnableAutomaticUpdates { get; set; }
		public bool UpdateCosts()
		{
			CoverageInformation coverage = CoverageTag;
			// Returns false when updates are off, no coverage is tagged, or the code is empty.
			if (!EnableAutomaticUpdates || coverage == null || coverage.Code == "")
				return false;

			// By the way, this is all just to imitate the GP HR benefit to payroll code switch
			string deductCode = coverage.Code;
			decimal deductValue = coverage.MonthlyDefaultEmployeeCostFromGP;
			// Non-individual coverages take their code and cost from the employee-only group
			// coverage.
			if (coverage.Category != CoverageCategory.INDIVIDUAL)
			{
				deductCode = coverage.EmployeeOnlyGroupCoverage.Code;
				deductValue = coverage.EmployeeOnlyGroupCoverage.DefaultEmployeeCost;
			}


			// An empty history is seeded with one period covering MinValue to MaxValue and saved
			// at once.
			if (coverage.HistoricalDefaultEEOnlyPrice.TimelinePeriods.Count < 1)
			{
				// The final true is the same flag the factory passes when loading rows.
				coverage.HistoricalDefaultEEOnlyPrice.Add(coverage.EmployeeOnlyGroupCoverage.DefaultEmployeeCost, coverage.HistoricalDefaultEEOnlyPrice.MinValue, coverage.HistoricalDefaultEEOnlyPrice.MaxValue, true);
				return coverage.HistoricalDefaultEEOnlyPrice.Save();
			}
			else if (coverage.HistoricalDefaultEEOnlyPrice.Get(coverage.HistoricalDefaultEEOnlyPrice.MaxValue) != deductValue)
			{
				// We know that for some reason the value of the code stored in the settingsStore (in this case, the current value)
				// is different than that in the view.  Therefore, something has changed this historical cost.
				// We will either either insert or overwrite this value into the system -- using the last time
				// existing in the timeline.

				DateTime fromDate = DateTime.Today;
				DateTime toDate = coverage.HistoricalDefaultEEOnlyPrice.MaxValue;
				// The store supplies the start and end dates for the new value from today through
				// MaxValue. The new value is then added over that row's range.
				AcaHistoricalCoverageRow historicalCostRow = acaSettingsStore.GetLatestHistoricalCost(deductCode, fromDate, toDate, deductValue);
				coverage.HistoricalDefaultEEOnlyPrice.Add(deductValue, historicalCostRow.StartDate, historicalCostRow.EndDate, true);


				// Save the object to the Database...
				return coverage.HistoricalDefaultEEOnlyPrice.Save();
			}
			return false;
		}

		/// <summary>
		/// Formats with the "c" specifier in en-US, so 1234.5 becomes "$1,234.50".
		/// </summary>
		public override object GetUIValueFromTimelineValue(decimal input)
			=> input.ToString("c", culture);

		public override decimal GetValueFromUIValue(object input)
		{
			// Only a TimelineRowDecimal row carries a text box to read. Any other input, or null,
			// leads to a FormatException.
			string textInput = (input as TimelineRowDecimal<decimal>)?.tbValue.Text;
			if (textInput == null)
				throw new FormatException("Cannot parse this object into a decimal value: " + (input?.ToString()));

			return decimal.Parse(textInput, style, culture);
		}

		public static GPCoverageCostTimeline GetHistoricalEEOnlyCostTimelineForCode(CoverageInformation cov, IAcaSettingsStore settingsStore, bool usePayrollCodesForHealthVersusHRCodes)
		{
			
			string deductCode = cov.Code;
			decimal deductValue = cov.MonthlyDefaultEmployeeCostFromGP;
			// Uses the same code choice as UpdateCosts, but its default comes from the group
			// coverage's MonthlyDefaultEmployeeCostFromGP.
			if (cov.Category != CoverageCategory.INDIVIDUAL)
			{
				deductCode = cov.EmployeeOnlyGroupCoverage.Code;
				deductValue = cov.EmployeeOnlyGroupCoverage.MonthlyDefaultEmployeeCostFromGP; // An employee may have a different value if a PlanGroup.Code.Value == "X", where X isn't considered in this value
			}

			// Later periods overwrite overlapping earlier ones, and gaps are allowed. Dates with
			// no period fall back to DefaultValue because UseDefaultValue is set.
			GPCoverageCostTimeline timeline = new GPCoverageCostTimeline
			{
				Tag = cov,
				acaSettingsStore = settingsStore,
				UsePayrollCodesForHealthVersusHRCodes = usePayrollCodesForHealthVersusHRCodes,
				DefaultValue = deductValue,
				OverlapPreventionMethod = OverlapPreventionMethod.ThisTimelinePeriodOverwritesPreviousTimelinePeriod,
				GapPreventionMethod = GapPreventionMethod.None,
				SmartMode = false,
				UseDefaultValue = true
			};
			// The timeline is attached to the coverage before rows load, so UpdateCosts and Save
			// reach this same instance through the coverage.
			cov.HistoricalDefaultEEOnlyPrice = timeline;
			IEnumerable<AcaHistoricalCoverageRow> fromDb = settingsStore.GetHistoricalDefaultCosts(deductCode);

			// Rows are added in the order the store returns them. Where periods overlap, the later
			// row wins.
			foreach (AcaHistoricalCoverageRow row in fromDb)
				timeline.Add(row.Value, row.StartDate, row.EndDate, true);

			return timeline;
		}

		public override RowManager<decimal> GetRowManager()
		{
			// Fills in the panel's texts, messages and error labels for this history editor.
			RowManager<decimal> rowManager = new RowManager<decimal>(this);
			rowManager.TimelinePanel.Slim = true;
			rowManager.TimelinePanel.header.Text = rowManager.TimelinePanel.Text = "Historical Monthly Cost Management";
			rowManager.TimelinePanel.timelinePanelHeader1.lblSubheader.Text = "Employee Only costs may change or require adjustments over time.  Use the" + Environment.NewLine + "section below to manage your historical costs for the selected Deduction Code.";
			rowManager.DisplayMessageOn.Add(DisplayMessageTypes.UponEveryRowChangeEvent);
			// The note's wording follows UsePayrollCodesForHealthVersusHRCodes as it stands at
			// this call.
			rowManager.TimelinePanel.lblError.Text = "Note:  Any dates unaccounted for above will default to the GP " + (UsePayrollCodesForHealthVersusHRCodes ? "Deduction" : "HR Benefit") + "'s default cost and frequency.  This default cost will be updated accordingly, if changed in GP.";
			rowManager.TimelinePanel.lblError.ForeColor = Color.Black;
			rowManager.TimelinePanel.timelinePanelHeader1.lblDateRangeHeader.Text = "Historical Date Range";
			rowManager.TimelinePanel.timelinePanelHeader1.lblValueHeader.Text = "Monthly Employee Only Cost";
			rowManager.AddFailedErrorTitle = "Offer Effective Date Entry";
			rowManager.AddFailedErrorMessage = "The date you entered is already included in another date range.\nPlease change the date or adjust the other date range(s) accordingly.";
			rowManager.ValueBlankErrorMessage = "You must enter a Monthly Employee Only Cost for the associated date range to Save.";
			rowManager.AddFailedTimelineFullTitle = "Could not add new historical cost entry.";
			rowManager.AddFailedTimelineFullMessage = "There is already a timeframe that covers all time.  Please delete or modify an existing row before adding a new row.";
			// The help link is hidden, but its click handler is still attached.
			rowManager.TimelinePanel.pbHelpLink.Visible = false;
			rowManager.TimelinePanel.pbHelpLink.Click += (object sender, EventArgs args) => { System.Diagnostics.Process.Start(@"http://www.vendor-downloads.example/pub/downloads/Historic%20Employee%20Only%20Costs%20Setup%20Guide.htm"); };
			// Called last, so the panel shows the current periods after all labels are configured.
			rowManager.UpdateDisplayToMatchTimeline(this, EventArgs.Empty);
			return rowManager;
		}
	}
}
