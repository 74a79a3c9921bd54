/*
 * Builds one employee's block on the tax code update page: a header with the employee and work
 * location, then one UpdateSingleCodeRow stacked for each comparison that needs a decision. The
 * constructor takes the comparisons for a single employee and uses the first one for the name, ID
 * and work record. Bulk setters switch enabled rows to Update or Remind Later. The View link
 * either shows the geocode error or opens the explanation dialog, after which every comparison is
 * marked as reviewed and the rows refresh their radio buttons. Rows whose repair the dialog has
 * already completed are set to Remind Later and disabled.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Syvetix.GSUtils;
using Syvetix.PayrollInspector.PayrollInspectorPackageStuffs;
using Syvetix.PayrollInspector.Trackers.TrackerRecommendCodes.Geocode2;
using GSClientSecurityCommon.GeocodeSecureService;

namespace Syvetix.PayrollInspector.Geocode
{
    /// <summary>
    /// One employee on the apply-updates page: a header with the employee and work location, and
    /// one Update / Remind / Ignore row for each suggested tax code change.
    /// </summary>
    public partial class GeoEmpFixRow : UserControl
    {
        /// <summary>
        /// Used only to tag the log entry when showing suggestions fails.
        /// </summary>
        private string sourceTrackerID;
        /// <summary>
        /// The distinct union of all comparisons' employee jurisdictions, handed to the explanation
        /// dialog.
        /// </summary>
        private GeocodeResultJurisdiction[] eeJurisdictions;
        private List<UpdateSingleCodeRow> singleTaxCodeControls = new List<UpdateSingleCodeRow>();

        /// <summary>
        /// All comparisons passed in, including ignored, agreeing and errored ones that get no row.
        /// </summary>
        public GeoTaxCodeComparison[] EmpComparisons { get; private set; }
        public GeocodeWorkRecord WorkRecord { get; private set; }

        /// <summary>
        /// Returns the header text "Name (ID)", which is also the detail of the error log entry.
        /// </summary>
        public string EmpNameAndEin
        {
            get { return this.labEmployee.Text; }
        }

        public IEnumerable<UpdateSingleCodeRow> SingleTaxCodeControls
        {
            get { return singleTaxCodeControls; }
        }

        /// <summary>
        /// updates must hold at least one comparison, because index 0 supplies the name, ID and
        /// work record for the whole block; locations may be null.
        /// </summary>
        public GeoEmpFixRow(string sourceTrackerID, GeoTaxCodeComparison[] updates, bool assignedDefaultLocation, List<GSUtils.GreatPlains.PackageLocation> locations)
        {
            InitializeComponent();
            this.sourceTrackerID = sourceTrackerID;
            this.EmpComparisons = updates;
            this.WorkRecord = updates[0].WorkRecord;
            // Comparisons with no jurisdictions are skipped, and Distinct uses the jurisdiction
            // type's own equality.
            this.eeJurisdictions = updates.Where(u => u.EmployeeJurisdictions != null).SelectMany(u => u.EmployeeJurisdictions).Distinct().ToArray();

            labEmployee.Text = string.Format("{0} ({1})", updates[0].EmployeeName, updates[0].EmployeeID);

            // A missing work record or an unmatched location ID shows "Unknown Work Location".
            string locationID = WorkRecord == null ? null : WorkRecord.WorkLocationWithPresetExplicitJurisdictions;
            var location = locations == null ? null : locations.FirstOrDefault(l => l.LocationID == locationID);
            labLocation.Text = location == null ? "Unknown Work Location" : string.Format("{0} ({1})", location.LocationName, location.LocationID);
            if (assignedDefaultLocation)
                labLocation.Text += " - default location";

            // The red link colour also acts as the flag that llView_LinkClicked tests to choose
            // error mode.
            if (WorkRecord != null && !string.IsNullOrWhiteSpace(WorkRecord.GeocodeErrorInformation))
            {
                llView.Text = "View Error";
                llView.LinkColor = llView.ForeColor = Color.Red;
            }

            // Rows stack under the header with a 3 pixel gap. For example, with the header bottom
            // at 17, top starts at 20; two rows of height 30 bring it to 80, and the block height
            // becomes 83.
            int top = labEmployee.Bottom + 3;
            // Only comparisons that are not ignored, not WeBeCool and not Errored get a row.
            foreach (GeoTaxCodeComparison update in updates.Where(u => !u.Ignored && u.ConflictType != GeoTaxCodeConflictType.WeBeCool && u.ConflictType != GeoTaxCodeConflictType.Errored))
            {
                UpdateSingleCodeRow row = new UpdateSingleCodeRow(update);
                row.Location = new Point(0, top);
                row.Width = this.Width;
                // The row is anchored left and right, so it stretches with the block.
                row.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                row.BackColor = Color.Transparent;
                this.Controls.Add(row);
                singleTaxCodeControls.Add(row);
                top += row.Height;
            }
            this.Height = top + 3;
        }

        public void SetEligibleCodesToUpdate()
        {
            // The same rule as the row's own Update button; Visible would read false for rows not on
            // the current page.
            foreach (UpdateSingleCodeRow row in singleTaxCodeControls.Where(r => r.Enabled && r.TaxCodeIssue.EligibleToUpdate && r.TaxCodeIssue.ConflictType != GeoTaxCodeConflictType.UnknownOrNoRate))
            {
                row.rbUpdate.Checked = true;
            }
        }

        public void SetEligibleCodesToRemindLater()
        {
            // Disabled rows, such as those already applied from the dialog, keep their state.
            foreach (UpdateSingleCodeRow row in singleTaxCodeControls.Where(r => r.Enabled))
            {
                row.rbRemindLater.Checked = true;
            }
        }

        private void llView_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                if (llView.LinkColor == Color.Red)
                {
                    // The public message is preferred, and the raw geocode error is shown when it
                    // is empty.
                    VisualUtils.ShowError(string.IsNullOrEmpty(WorkRecord.PublicErrorMessage) ? WorkRecord.GeocodeErrorInformation : WorkRecord.PublicErrorMessage, "Geocode Error");
                    return;
                }

                // The handler is attached before the dialog is shown so that fixes applied inside
                // the dialog reach the rows, and the using block disposes the dialog once it
                // closes.
                using (GeoSuggestionExplanationDialog dialog = new GeoSuggestionExplanationDialog(EmpComparisons, eeJurisdictions))
                {
                    dialog.AppliedSuggestions += dialog_AppliedSuggestions;
                    dialog.ShowDialog(this);
                }

                // Having seen the explanation counts as the manual review that some codes need
                // before they may be updated.
                foreach (GeoTaxCodeComparison comparison in EmpComparisons)
                {
                    comparison.ObtainedManualReview = true;
                }
                // Lets each enabled row re-check whether Update is now allowed after the review.
                foreach (UpdateSingleCodeRow row in singleTaxCodeControls.Where(r => r.Enabled))
                {
                    row.UpdateRadioButtonStateAccordingToUncertainty();
                }
            }
            catch (Exception ex)
            {
                // Failures are logged with the tracker ID and employee header and are not shown to
                // the user.
                TheirCompanyLogger.For(null).LogFullEvent(null, "Trackers.Resolution", sourceTrackerID, null, EventInitiators.User, "Error showing suggestions", EmpNameAndEin, EventReportVisibility.None, null, ex);
            }
        }

        private void dialog_AppliedSuggestions()
        {
            // Codes already applied from the dialog are not applied again by the wizard.
            foreach (UpdateSingleCodeRow row in singleTaxCodeControls.Where(r => r.TaxCodeIssue.RepairCompletedAlready))
            {
                row.rbRemindLater.Checked = true;
                // Disabled rows are skipped by both bulk setters and by the post-review refresh.
                row.Enabled = false;
            }
        }
    }
}
