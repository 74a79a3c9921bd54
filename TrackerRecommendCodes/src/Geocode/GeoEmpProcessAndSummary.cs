/*
 * Wizard page that applies the selected geocoded tax-code suggestions to employees and records the
 * ones the user chose to ignore. When the page is entered, WizPerformPageAction splits the
 * comparisons in the shared wizard state into a repair list and an ignore list and shows their
 * counts. Clicking Apply loads the special tax code mapping, writes ignore rows, repairs each
 * selected comparison and advances the progress bar. Failed repairs are collected as HTML in
 * sbApplyErrors, which the error link writes to a temp file and opens in a popup. Finish stays
 * disabled unless an Apply run ends with no repair errors.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Syvetix.WizardControl;
using Syvetix.PayrollInspector;
using System.Threading;
using Syvetix.PayrollInspector.Trackers;
using Syvetix.PayrollInspector.PayrollInspectorPackageStuffs;
using System.Data.SqlClient;

namespace Syvetix.PayrollInspector.Geocode
{
    public partial class GeoEmpProcessAndSummary : WizardControl.WizardPage
    {
        public GeoEmpProcessAndSummary()
            : base()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Filled each time the page is entered and read by bApply_Click, so Apply relies on
        /// WizPerformPageAction having run first.
        /// </summary>
        List<GeoTaxCodeComparison> conflictsToRepair;
        List<GeoTaxCodeComparison> conflictsToIgnore;
        List<GeoTaxCodeComparison> conflictsToRemind;
        /// <summary>
        /// Holds HTML fragments, one bold heading plus a message for each failed repair. It is
        /// reset at the start of each Apply run and read by the error link.
        /// </summary>
        StringBuilder sbApplyErrors = new StringBuilder();


        // This will be called every time the users advances to this page.
        public override void WizPerformPageAction(WizardControl.NavigationDirection nd)
        {
            base.WizPerformPageAction(nd);

            // Finish is shown but disabled here, and only bApply_Click enables it, after a run
            // with no repair errors.
            DisplayButtons = WizardControl.WizardButtonSets.StandardButtonsWithFinish;
            WizButtonsDisableFinish();
            

            // Only comparisons marked for repair are applied, and only if their conflict is
            // neither a missing desired code nor an inactive existing MCA.
            conflictsToRepair = pState.GeoTaxCodeComparisons.Where(c => c.ShouldRepair && c.ConflictType != GeoTaxCodeConflictType.MissingDesiredTaxCode && c.ConflictType != GeoTaxCodeConflictType.ExistingMCAButInactive).ToList();
            // Ignored comparisons of type MissingDesiredTaxCode are left out as well, so no ignore
            // row is written for them.
            conflictsToIgnore = pState.GeoTaxCodeComparisons.Where(c => c.ShouldIgnore && c.ConflictType != GeoTaxCodeConflictType.MissingDesiredTaxCode).ToList();
            conflictsToRemind = pState.GeoTaxCodeComparisons.Where(c => c.ShouldIgnore == false && c.ConflictType != GeoTaxCodeConflictType.MissingDesiredTaxCode).ToList();

            // Replaces the designer's placeholder header with the two counts just computed.
            labHeader.Text = string.Format("You are about to apply {0} and ignore {1} changes to your employee tax codes.", conflictsToRepair.Count, conflictsToIgnore.Count);

        }

        /// <summary>
        /// Casts the shared wizard state. The wizard must have been given a
        /// GeocodeResultsForWizard, or the cast throws InvalidCastException.
        /// </summary>
        GeocodeResultsForWizard pState { get { return (GeocodeResultsForWizard)base.State; } }

        private void bApply_Click(object sender, EventArgs e)
        {
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            // One batch label ties together every log event of this run, from the two summary
            // events down to each per-employee result.
            string guid= "Apply Batch " + Guid.NewGuid().ToString();

            TheirCompanyLogger.For().LogFullEvent(null,
                "Tracker.ResolutionWizard", TrackerVariables.MyTrackerID,
                guid,
                EventInitiators.Client,
                description: "About to bulk-apply EE Tax Code Changes",
                details: conflictsToRepair.Count() + " changes selected to apply");

            TheirCompanyLogger.For().LogFullEvent(null,
                "Tracker.ResolutionWizard", TrackerVariables.MyTrackerID,
                guid,
                EventInitiators.Client,
                description: "About to Ignore EE Tax Code Changes",
                details: conflictsToIgnore.Count() + " changes selected to ignore");
                
            // Cleared so that errors from an earlier Apply click do not appear on this run's error
            // page.
            sbApplyErrors = new StringBuilder();
            try
            {
                labStatus.Invoke(new MethodInvoker(() => { labStatus.Text = "Applying changes..."; }));
                // Maximum is the repair count plus two: one step at the start, one per repair and
                // one at the end. With 3 repairs, Maximum is 5, Value starts at 1, reaches 4 after
                // the loop and reaches 5 after the final step.
                pbMain.Invoke(new MethodInvoker(() => { pbMain.Maximum = conflictsToRepair.Count + 2; pbMain.Value = 1; }));
                // Holds every SpecialTaxCode value from GO_TAXCODEMAPPING. It is loaded once and
                // passed to each repair call.
                List<string> GeoTaxCodeMapTable = new List<string>();

                using (var conn = new SqlConnection(TrackerVariables.sqlConnectionString))
                {
                    conn.Open();
                    using (var rdr = SqlUtils.GetReader("select SpecialTaxCode from GO_TAXCODEMAPPING", conn))
                    {
                        while (rdr.Read())
                        {
                            GeoTaxCodeMapTable.Add(rdr.GetString(0));
                        }
                    }
                }

                int processedCount = 0;
                int processedWithErrorCount = 0;
                int codesIgnoredCount = 0;
                List<string> codesIgnored = new List<string>();
                using (var conn = new SqlConnection(TrackerVariables.sqlConnectionString))
                {
                    conn.Open();
                    //First ignore the ones which we are suppose to.
                    foreach (var comparison in conflictsToIgnore)
                    {
                        // The key string stops the same employee and desired code from being
                        // written or counted twice within this run. Separately, the SQL IF NOT
                        // EXISTS skips the insert when a row with the same employee, code and
                        // checksum is already stored.
                        if (!codesIgnored.Contains("EmployeeID: " + comparison.EmployeeID + " TaxCode: " + comparison.TaxCodeDesired.GSTaxCodeID))
                        {
                            var cmd = new SqlCommand("IF NOT EXISTS (SELECT 1 FROM GS_EEGeocodeIgnoredCodes WHERE EmployeeID = @EEID AND GSTaxCode = @GSCode AND Checksum = @CheckSum)\n            INSERT INTO [dbo].[GS_EEGeocodeIgnoredCodes]\n           ([EmployeeID]\n           ,[GSTaxCode]\n           ,[Checksum]\n           ,[LastChangedDateOffset])\n     VALUES\n           (@EEID\n           ,@GSCode\n           ,@CheckSum\n           ,@Date)", conn);
                            cmd.Parameters.AddWithValue("@EEID", comparison.EmployeeID);
                            cmd.Parameters.AddWithValue("@GSCode", comparison.TaxCodeDesired.GSTaxCodeID);
                            // The ignore row stores the employee's current tax-code checksum,
                            // which ties the ignore to the codes as they stand now.
                            cmd.Parameters.AddWithValue("@CheckSum", comparison.EmployeeFacts.CurrentTaxCodesChecksum);
                            cmd.Parameters.AddWithValue("@Date", DateTime.Now.ToShortDateString());
                            cmd.ExecuteNonQuery();
                            codesIgnoredCount++;
                            TheirCompanyLogger.For()
                                .LogFullEvent(comparison.EmployeeID,
                                "Tracker.ResolutionWizard", TrackerVariables.MyTrackerID, guid,
                                    EventInitiators.Client,
                                    "Successfully Ignored EE Tax Code Suggestions",
                                    details: comparison.ToString(),
                                    technicalDetails: "Checksum updatedto " + comparison.EmployeeFacts.CurrentTaxCodesChecksum);

                            codesIgnored.Add("EmployeeID: " + comparison.EmployeeID + " TaxCode: " + comparison.TaxCodeDesired.GSTaxCodeID);

                        }
                    }
                }

                // Each repair opens and closes its own connection.
                foreach (var comparison in conflictsToRepair)
                {
                    Thread.Sleep(20);
                    using (var conn = new SqlConnection(TrackerVariables.sqlConnectionString))
                    {
                        conn.Open();
                        // A false result is logged with RepairError as its description. On
                        // success, the cached suggestion for this comparison is removed.
                        if (!PackageStuffs.RepairEmployeeGeocodedTaxCodes(GeoTaxCodeMapTable, comparison, conn, TrackerVariables.MyTrackerID, guid))
                        {
                            TheirCompanyLogger.For().LogFullEvent(comparison.EmployeeID,
                                "Error while repairing Tax Code Suggestion",
                                    TrackerVariables.MyTrackerID, guid,
                                    EventInitiators.Client,
                                    comparison.RepairError,
                                    details: comparison.ToString());
                        }
                        else 
                            PackageStuffs.RemoveCachedSuggestion(conn, comparison);
                    }

                    // Counts cover only comparisons whose type is neither MissingDesiredTaxCode
                    // nor ExistingMCAButInactive. A comparison counts as an error when RepairError
                    // is non-null, not by the repair's return value.
                    if (comparison.ConflictType != GeoTaxCodeConflictType.MissingDesiredTaxCode && comparison.ConflictType != GeoTaxCodeConflictType.ExistingMCAButInactive)
                    {
                        processedCount++;
                        if (comparison.RepairError != null)
                        {
                            processedWithErrorCount++;
                            TheirCompanyLogger.For().LogFullEvent(comparison.EmployeeID,
                                "Tracker.ResolutionWizard", TrackerVariables.MyTrackerID, guid,
                                EventInitiators.Client,
                                "Failed to Apply EE Tax Code Change from Bulk Screen",
                                comparison.ToString(),
                                ex: new Exception(comparison.RepairError));

                            // Builds the markup for the error page: the comparison's short
                            // description in bold, then its error text, then a blank line.
                            sbApplyErrors.Append(string.Format("<b>{0}</b><br>", comparison.ShortDescription));
                            sbApplyErrors.Append(comparison.RepairError);
                            sbApplyErrors.Append("<br><br>");
                        }
                        else
                        {
                            TheirCompanyLogger.For().LogFullEvent(comparison.EmployeeID,
                                "Tracker.ResolutionWizard", TrackerVariables.MyTrackerID, guid,
                                EventInitiators.Client,
                                "Successfully Applied EE Tax Code Change from Bulk Screen",
                                comparison.ToString());
                        }
                    }
                    // Advances one step per comparison, whether or not the repair succeeded.
                    pbMain.Invoke(new MethodInvoker(() => { pbMain.Value += 1; }));

                }

                pbMain.Invoke(new MethodInvoker(() => { pbMain.Value += 1; }));


                // If any repair failed, the error link is shown and Finish stays disabled. If none
                // failed, the message reports the applied repairs and ignored codes, and Finish is
                // enabled.
                if (processedWithErrorCount > 0)
                {
                    labStatus.Invoke(new MethodInvoker(() =>
                    {
                        llViewErrors.Visible = true;
                        labStatus.Text = string.Format("Applied {0} changes but encountered {1} errors.", processedCount, processedWithErrorCount);
                    }));
                }
                else
                {
                    labStatus.Invoke(new MethodInvoker(() =>
                    {
                        llViewErrors.Visible = false;
                        labStatus.Text = string.Format("Successfully applied {0} changes and ignored {1} codes. Click 'Finish' to exit.", processedCount,codesIgnoredCount);
                    }));
                    this.Invoke(new MethodInvoker(() => WizButtonsEnableFinish()));

                }
            }
            catch(Exception ex)
            {
                TheirCompanyLogger.For().LogFullEvent(null,
                "Tracker.ResolutionWizard", TrackerVariables.MyTrackerID, guid,
                EventInitiators.Client,
                "Overall Unexpected Error Applying Employee Geocode Suggestions in Bulk.",
                ex: ex);

                // An exception stops the run at the point where it occurred. Ignore rows and
                // repairs already written stay in place, and the finally block still restores the
                // cursor.
                labStatus.Text = "Error applying changes. Contact support.";
            }
            finally
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        private void llViewErrors_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The collected error markup is written to a temp path with an .htm extension so the
            // popup can load it as a page.
            String tmpPath = System.IO.Path.GetTempFileName() + ".htm";
            System.IO.File.WriteAllText(tmpPath, sbApplyErrors.ToString());

            GSUtils.WebUtils.ShowWebPopup(tmpPath, "Tax Code Errors", true, false, "TaxCodeErrors");
        }
    }
}
