/*
 * Lists one employee's tax code comparisons as stacked controls, sizes the dialog to fit them, and
 * shows the HTML explanation of a chosen comparison in an embedded browser. The constructor
 * removes duplicate comparisons and builds the controls. Load then picks a comparison to explain,
 * and each control's explanation request re-renders the browser. The apply handler repairs
 * eligible comparisons over one shared connection and stops at the first failure. The close button
 * reports Yes or No depending on whether an apply pass succeeded, and any control's blocking error
 * cancels closing.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Syvetix;
using Syvetix.PayrollInspector.Geocode;
using Syvetix.PayrollInspector.Mapping;
using Syvetix.PayrollInspector.PayrollInspectorPackageStuffs;
using Syvetix.PayrollInspector.Trackers;
using GSClientSecurityCommon.GeocodeSecureService;
using static Syvetix.SqlUtils;

using TaxCodeRequest = System.Collections.Generic.Dictionary<string, Syvetix.PayrollInspector.Mapping.TaxCodeMapRow>;
using TaxCodeResponse = System.Collections.Generic.Dictionary<GSClientSecurityCommon.GeocodeSecureService.GeocodeResultJurisdiction, Syvetix.PayrollInspector.Mapping.TaxCodeMapRow>;
using TaxCodeResponseRow = System.Collections.Generic.KeyValuePair<GSClientSecurityCommon.GeocodeSecureService.GeocodeResultJurisdiction, Syvetix.PayrollInspector.Mapping.TaxCodeMapRow>;

namespace Syvetix.PayrollInspector.Geocode
{
    public partial class GeoSuggestionExplanationDialog : Form
    {
        /// <summary>
        /// Stays null when the parameterless constructor is used, which is why Load checks it with
        /// the null-conditional operator.
        /// </summary>
        List<GeoTaxCodeComparison> taxCodeComparisonList;
		GSClientSecurityCommon.GeocodeSecureService.GeocodeResultJurisdiction[] eeJurisdictions;

        /// <summary>
        /// Set only after an apply pass with no error, and read by the close button to choose the
        /// dialog result.
        /// </summary>
        bool appliedSuggestions = false;

		public GeoSuggestionExplanationDialog() : base()
        {
            InitializeComponent();
        }

        public GeoSuggestionExplanationDialog(GeoTaxCodeComparison[] taxCodeComparisonsForThisEmployee,
            GSClientSecurityCommon.GeocodeSecureService.GeocodeResultJurisdiction[] eeJurs) : this() {

            // Keeps the first comparison for each existing/desired code pair, so comparisons A→B,
            // A→B and C→D become two entries.
            taxCodeComparisonList = taxCodeComparisonsForThisEmployee.GroupBy(a => new { a.TaxCodeExisting, a.TaxCodeDesired }).Select(a => a.First()).ToList();

			eeJurisdictions = eeJurs;

			// make it so they are the size of the tax code comparisons they contain
			int targetHeight = 46; // fixed pixels above
			// targetHeight starts at 46 for the header above panComparisons, and maxHeight caps
			// the top pane so the explanation pane below keeps room.
			int maxHeight = 250;
			// Total height of all comparison controls, later used to decide whether the panel
			// needs scrolling.
			int panCompHeightNeeded = 0;

			int maxChildWidth = 0;

            // for some reason we are specifically reversing the tax code order here
            foreach (var comparison in taxCodeComparisonList.Reverse<GeoTaxCodeComparison>())
            {
                // Top-docked controls added later sit above earlier ones, so walking the list in
                // reverse leaves its first comparison at the top.
                GeoTaxCodeComparisonControl tcc = new GeoTaxCodeComparisonControl(comparison);
                panCompHeightNeeded += tcc.Size.Height;

                if (tcc.Width > maxChildWidth)
                {
                    maxChildWidth = tcc.Width;
                }

                panComparisons.Controls.Add(tcc);
                tcc.Dock = DockStyle.Top;
                // Count is read after the add, so the first control (Count 1) gets AliceBlue and
                // the second gets White, alternating from there.
                tcc.BackColor = panComparisons.Controls.Count % 2 == 0 ? Color.White : Color.AliceBlue;

                tcc.ExplanationRequested += geoTaxCodeComparison_explanationRequested;

				targetHeight += tcc.Height;
            }

			if(taxCodeComparisonList.Any(tc => !tc.IsCertain))
			{
				// At least one uncertain comparison widens the form by 150 pixels.
				Size = new Size(Size.Width + 150, Size.Height); // set up a little room for the tax code description
			}

            // Keeps the form 200 pixels wider than the widest control; a 500-pixel control makes a
            // 635-pixel form 700 wide.
            if (Size.Width < maxChildWidth + 200)
            {
                Size = new Size(maxChildWidth + 200, Size.Height);
            }

			// Five 60-pixel controls give 46 + 300 = 346, which is capped to 250, and the panel
			// then scrolls.
			if (targetHeight > maxHeight)
			{
				targetHeight = maxHeight;
			}
			
			panTop.Height = targetHeight;

			// Turns scrolling off when every control fits in the panel's current height.
			if(panCompHeightNeeded <= panComparisons.Size.Height)
			{
				panComparisons.AutoScroll = false;
			}

            if (panComparisons.VerticalScroll.Visible)
            {
                panComparisons.AutoScrollPosition = new Point(0, 0);
            }
			
			// Processes pending window messages so the layout changes above take effect before the
			// dialog is shown.
			Application.DoEvents();

			bApplySuggestionsNow.Visible = false;
		}

		public void SetUpMDSpecialFilingStatus(string GSName)
		{

			// Picks the first control whose W4 options include a filing status; with no such
			// control, nothing changes.
			var mdControl = panComparisons.Controls.OfType<GeoTaxCodeComparisonControl>().FirstOrDefault(a => a.myW4Options != null && a.myW4Options.ContainsFilingStatus);

			if (mdControl != null) {
				mdControl.myW4Options.SetUpPossibleTaxFilingStatusForMD(GSName);
            }
        }

        private void geoTaxCodeComparison_explanationRequested(object sender, EventArgs e)
        {
            GeoTaxCodeComparisonControl gtc = sender as GeoTaxCodeComparisonControl;
            ShowExplanation(gtc);
        }

		private void ShowExplanation(GeoTaxCodeComparisonControl gtc) {
			try {
				// Joining a single-element array returns the long web explanation unchanged.
				string explanation = string.Join(Environment.NewLine + Environment.NewLine, new string[] { gtc.TaxCodeComparisonObject.LongExplanationWeb });

				// GetTempFileName creates an empty temp file, and the added extension yields a
				// different path that the browser loads as HTML. Each call writes a new file.
				string tmpFileName = Path.GetTempFileName() + ".html";

				File.WriteAllText(tmpFileName, explanation);
				wbExplanation.Navigate(tmpFileName);
				// The explanation panel shares its area with the addresses panel, so it must be
				// brought to the front to be seen.
				panExplanation.BringToFront();
			} catch (Exception r) {
				// Failures are logged, not shown, so the dialog stays open without an explanation.
				TheirCompanyLogger.For((string)null).LogFullEvent(gtc.TaxCodeComparisonObject == null ? null : gtc.TaxCodeComparisonObject.EmployeeID, "Tracker.ResolutionWizard", TrackerVariables.MyTrackerID, (string)null, EventInitiators.TrackerEvent, "Error showing Suggestion Explanation Screen", (gtc.TaxCodeComparisonObject == null) ? "Null Tax Code Comparison" : gtc.TaxCodeComparisonObject.ShortDescription, EventReportVisibility.Normal, (string)null, r);
			}
		}

		private void GeoSuggestionExplanationDialog_Load(object sender, EventArgs e)
		{
			if (taxCodeComparisonList?.Count > 0)
			{
				new TaxMapper(eeJurisdictions, taxCodeComparisonList[0].WorkRecord, $"{taxCodeComparisonList[0].EmployeeName} ({taxCodeComparisonList[0].EmployeeID})", TrackerVariables.sqlConnectionString);

				string exeDir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

				// Prefers a non-ignored comparison that is not an unexplainable overlap, then a
				// non-ignored state withholding one, then any non-ignored one. If every comparison
				// is ignored, no explanation is shown.
				var taxCodeComparison = taxCodeComparisonList?.FirstOrDefault(c => c.ConflictType != GeoTaxCodeConflictType.GeocodeCannotExplainOverlap && !c.Ignored)
					?? taxCodeComparisonList?.FirstOrDefault(c => !c.Ignored && c.JurisdictionTypeAndTaxTypeAndSubtypeString == "State Withholding")
					?? taxCodeComparisonList?.FirstOrDefault(c => !c.Ignored);
				if (taxCodeComparison != null)
				{
					// This control is never added to the panel; it only carries the comparison
					// into ShowExplanation.
					GeoTaxCodeComparisonControl gtcForExplanation = new GeoTaxCodeComparisonControl(taxCodeComparison);
					ShowExplanation(gtcForExplanation);
				}
			}

			if (panComparisons.VerticalScroll.Visible && panComparisons.Controls.Count > 0)
			{
				
				// The last control in the collection is the one shown at the top. The panel
				// scrolls it into view, resets the scroll value to zero, and gives it focus.
				panComparisons.ScrollControlIntoView(panComparisons.Controls[panComparisons.Controls.Count - 1]);

				panComparisons.VerticalScroll.Value = 0;

				panComparisons.Controls[panComparisons.Controls.Count - 1].Select();
			}
		}

        public event Action AppliedSuggestions;
        private void bApplySuggestionsNow_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;

            bool hadError = false;
            using (SqlConnection sqlc = new SqlConnection(TrackerVariables.sqlConnectionString))
            {
                // One open connection serves the special-code query and every repair in the loop.
                sqlc.Open();

                List<string> specialTaxCodes = new List<string>();
                // Special tax codes are read once and passed to each repair call.
                using (GSSqlDataReader gr = SqlUtils.GetReader("select SpecialTaxCode from GO_TAXCODEMAPPING", sqlc))
                    while (gr.Read())
                        specialTaxCodes.Add(gr.GetString(0));
                    

		        foreach (GeoTaxCodeComparison comparison in taxCodeComparisonList)
                {
                    try
                    {
                        // An already repaired comparison is only logged, as a hidden event; the
                        // next condition skips it.
                        if (comparison.RepairCompletedAlready)
                        {
                            TheirCompanyLogger.For((string)null).LogFullEvent(comparison.EmployeeID, "Tracker.ResolutionWizard", TrackerVariables.MyTrackerID, (string)null, EventInitiators.TrackerEvent, "Unexpected: Found an already reparied conflict.", comparison.ToString(), EventReportVisibility.Hidden, (string)null, (Exception)null);
                        }

                        // Unexplainable overlaps and missing mappings are skipped silently and do
                        // not count as failures.
                        if (!comparison.RepairCompletedAlready && comparison.ConflictType != GeoTaxCodeConflictType.GeocodeCannotExplainOverlap &&
                            comparison.ConflictType != GeoTaxCodeConflictType.NoMappingForTaxTypeIdAndSubType)
                        {                            
                            if (PackageStuffs.RepairEmployeeGeocodedTaxCodes(specialTaxCodes, comparison,
                                sqlc, TrackerVariables.MyTrackerID, string.Empty))
                            {
                                // Marking the comparison done makes a later click skip it.
                                comparison.MarkRepairCompleted(TrackerVariables.MyTrackerID, true);

                                TheirCompanyLogger.For((string)null).LogFullEvent(comparison.EmployeeID, "Tracker.ResolutionWizard", TrackerVariables.MyTrackerID, (string)null, EventInitiators.TrackerEvent, "Successfully Applied EE Tax Code Change from Individual Suggestion Explanation Screen", comparison.ToString(), EventReportVisibility.Normal, (string)null, (Exception)null);
                            }
                            else
                            {
                                // if repair fails... crash into catch block and report error accordingly
                                throw new Exception();
                            }
                        }
                    }
                    catch (Exception r)
                    {
                        // The comparison's repair error, when set, is appended to the message
                        // shown to the user.
                        string msg = "Error while attempting to repair: " + comparison.ShortDescription + ".";
                        if (comparison.RepairError != null) {
                            msg += " " + comparison.RepairError;
                        }

                        TheirCompanyLogger.For((string)null).LogFullEvent(comparison.EmployeeID, "Tracker.ResolutionWizard", TrackerVariables.MyTrackerID, (string)null, EventInitiators.TrackerEvent, "Failed to Apply EE Tax Code Change from Individual Suggestion Explanation Screen", comparison.ToString(), EventReportVisibility.Normal, (string)null, r);

                        MessageBox.Show(msg, "Repair Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        hadError = true;
                        // Stops at the first failure; comparisons repaired before it stay applied
                        // and marked.
                        break;
                    }
                }
            }

            // Runs even after a failure so every control shows the completion marks set so far.
            foreach (Control c in panComparisons.Controls)
            {
                (c as GeoTaxCodeComparisonControl).RefreshUI();
            }

            // The event fires only when no comparison failed during this pass.
            if (!hadError)
            {
                appliedSuggestions = true;
                AppliedSuggestions?.Invoke();
            }

            Cursor = Cursors.Default;
        }

        private void bClose_Click(object sender, EventArgs e)
        {
            // Yes if any error-free apply pass ran while this dialog was open.
            this.DialogResult = appliedSuggestions ? DialogResult.Yes : DialogResult.No;
            this.Close();
        }

        private void GeoSuggestionExplanationDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            foreach (var c in panComparisons.Controls)
            {
                // A non-blank error on any control cancels every close attempt, whether from the
                // button or the window frame.
                if (!String.IsNullOrWhiteSpace(((GeoTaxCodeComparisonControl)c).ErrorPreventingFormFromClosing))
                {
                    e.Cancel = true;
                    break;
                }
            }
        }
	}
}
