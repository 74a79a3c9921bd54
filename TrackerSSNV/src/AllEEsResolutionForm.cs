/*
 * Shows social security verification results for employees as pages of editable rows, lets the
 * user narrow them by result type or by an ID or name search, and on save writes each chosen
 * resolution to the database. The constructor takes the full result list, and FilterResults
 * narrows it into EEsToShowUser, resets to page one and calls the pagination, binding and subtitle
 * methods. The filter box, the debounced search box and the constructor all go through
 * FilterResults. BindEEResultsToUI creates one EEResolutionControl per employee the first time
 * that employee is shown and keeps it in allViewedControls, so edits survive paging and
 * refiltering. The Save and Close handler walks allViewedControls, so only employees whose row was
 * shown at least once are saved.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using GSClientSecurityCommon.GSSecureService;

namespace Syvetix.PayrollInspector.Trackers.TrackerSSNV
{
    public partial class AllEEsResolutionForm : Form
    {
        /// <summary>
        /// Results left after the current filter and search; the list that pages are cut from. It
        /// starts as the full list and is replaced on each FilterResults.
        /// </summary>
        List<WSBriefTypicaEmployee> EEsToShowUser = new List<WSBriefTypicaEmployee>();
        /// <summary>
        /// Every result handed to the constructor; filtering reads from it and never changes it.
        /// </summary>
        List<WSBriefTypicaEmployee> totalResults;
        /// <summary>
        /// Every row control created so far, in creation order; reused when its employee is shown
        /// again and read by the save handler.
        /// </summary>
        List<EEResolutionControl> allViewedControls = new List<EEResolutionControl>();

        int rowsPerPage = 10;
        /// <summary>
        /// One-based page number; only the Previous and Next buttons move it, and each is disabled
        /// at its end.
        /// </summary>
        int currentPage = 1;
        /// <summary>
        /// Kept at least 1 so an empty result still shows "Page 1 of 1".
        /// </summary>
        int numPages = 1;

        string sqlConnectionString;
        bool shouldCheckDOB;
        int totalEEsChecked;

        public AllEEsResolutionForm()
        {
            InitializeComponent();
            // The designer sets no Interval, so the timer uses the WinForms default of 100 ms; its
            // first tick runs FilterResults once and then stops the timer.
            searchBoxtimer.Enabled = true;
        } //end default non-arg consructor method 

        public AllEEsResolutionForm(List<WSBriefTypicaEmployee> allSSNVResults, string sqlConnectionString, bool shouldCheckDOB)
            :this()
        {
            // totalResults must be set before SelectedIndex is assigned below, because that
            // assignment raises SelectedIndexChanged, whose handler runs FilterResults against
            // this list.
            totalResults = allSSNVResults;
            totalEEsChecked = allSSNVResults.Count;
            EEsToShowUser = totalResults;

            this.sqlConnectionString = sqlConnectionString;
            this.shouldCheckDOB = shouldCheckDOB;

            cbSuggestionFilter.SelectedIndex = 0;
            // FilterResults already computes the page count and binds the first page; the steps
            // after it repeat that work with the same values.
            FilterResults();

            // Example: 25 filtered results at 10 per page give 2.5, rounded up to 3 pages; 0
            // results give 0, which the next line turns into 1.
            numPages = (int)Math.Ceiling((double)EEsToShowUser.Count / rowsPerPage);
            if (numPages == 0) { numPages = 1; }

            setPaginationLabelText();
            BindEEResultsToUI();
            SetLabelText();
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            // There is no upper bound check here; setPaginationLabelText disables this button on
            // the last page, which keeps currentPage within numPages.
            currentPage++;
            BindEEResultsToUI();
            setPaginationLabelText();
        }

        private void btnPrevious_Click(object sender, EventArgs e)
        {
            // The lower bound relies on Previous being disabled on page 1.
            currentPage--;
            BindEEResultsToUI();
            setPaginationLabelText();
        }

        void setPaginationLabelText()
        {
            lblPagination.Text = string.Format("Page {0} of {1}", currentPage, numPages);
            // With a single page both conditions hold, so both buttons end up disabled.
            if (currentPage == 1)
            {
                btnPrevious.Enabled = false;
            }
            else
            {
                btnPrevious.Enabled = true;
            }

            if (currentPage == numPages)
            {
                btnNext.Enabled = false;
            }
            else
            {
                btnNext.Enabled = true;
            }
            
        }

        void SetLabelText()
        {
            // An empty search box selects the filter-specific wording; any search text replaces it
            // with a sentence about the search instead.
            if (string.IsNullOrEmpty(tbEmployeeAndEmpIDSearch.Text))
            {
                // The cases match the combo box item strings exactly; an item with different text
                // falls through to the default wording.
                switch (cbSuggestionFilter.SelectedItem as string)
	            {
                    case "All Results":
                        // totalEEsChecked counts every result passed in while the second count is
                        // the filtered list, so 40 checked with 3 shown reads "The Social Security
                        // Verification of 40 employees found 3 invalid or pending results".
                        lblSubTitle.Text = string.Format("The Social Security Verification of {0} {1} found {2} invalid or pending {3}", totalEEsChecked, totalEEsChecked == 1 ? "employee" : "employees", EEsToShowUser.Count, EEsToShowUser.Count == 1 ? "result" : "results");
                        break;
                    case "Invalid SSN":
                        lblSubTitle.Text = string.Format("The Social Security Verification of {0} {1} found {2} invalid {3}", totalEEsChecked, totalEEsChecked == 1 ? "employee" : "employees", EEsToShowUser.Count, EEsToShowUser.Count == 1 ? "result" : "results");
                        break;
                    case "Name and SSN do not match":
                        lblSubTitle.Text = string.Format("The Social Security Verification of {0} {1} found {2} name/ssn mismatch {3}", totalEEsChecked, totalEEsChecked == 1 ? "employee" : "employees", EEsToShowUser.Count, EEsToShowUser.Count == 1 ? "result" : "results");
                        break;
                    case "Unable To Inspect":
                        lblSubTitle.Text = string.Format("The Social Security Verification of {0} {1} found {2} {3} that were unable to be inspected", totalEEsChecked, totalEEsChecked == 1 ? "employee" : "employees", EEsToShowUser.Count, EEsToShowUser.Count == 1 ? "result" : "results");
                        break;
                    case "Pending":
                        lblSubTitle.Text = string.Format("The Social Security Verification of {0} {1} found {2} {3} that are pending inspection. We expect verification to be completed within the next 2-3 business days.", totalEEsChecked, totalEEsChecked == 1 ? "employee" : "employees", EEsToShowUser.Count, EEsToShowUser.Count == 1 ? "result" : "results");
                        break;
                    default:
                        lblSubTitle.Text = string.Format("SSN Verification Tracker scanned {0} {1}", totalEEsChecked, totalEEsChecked == 1 ? "employee" : "employees");
                        break;
	            }                
            }
            else
            {
                lblSubTitle.Text = string.Format("The search: \"{0}\" returned {1} Verification {2}", tbEmployeeAndEmpIDSearch.Text, EEsToShowUser.Count, EEsToShowUser.Count == 1 ? "Result" : "Results");
            }
        } //end SetLabelText method
        
        void BindEEResultsToUI()
        {
            // Clear takes the rows off the panel without disposing them; they stay referenced by
            // allViewedControls and are added back when their page is shown again.
            PanEEControlHolder.Controls.Clear();
            // Example: page 3 skips (3-1)*10 = 20 results and takes the next 10, so with 25
            // results it shows results 21 to 25.
            var toViewOnUI = EEsToShowUser.Skip((currentPage - 1) * rowsPerPage).Take(rowsPerPage).ToList();

            var willBeViewedOnUI = new List<EEResolutionControl>();

            foreach (var ee in toViewOnUI)
            {
                //always check to see if we know about this control already. if we do use the one we know about already.
                var knownControl = allViewedControls.Find(c => c.VerifiedEE == ee);
                // The lookup compares with == against the result object itself, so an employee
                // that reappears after refiltering finds the control, and the user's edits, from
                // before.
                if (knownControl != null) 
                {
                    willBeViewedOnUI.Add(knownControl);
                }
                else
                {
                    var newControl = new EEResolutionControl(ee, shouldCheckDOB);
                    // Striping follows how many controls were created before this one, not the
                    // row's position on the page, so a reused control keeps the color it got when
                    // first created.
                    newControl.BackColor = allViewedControls.Count % 2 == 0 ? newControl.BackColor : Color.AliceBlue;
                    // Rows are 20 pixels narrower than the panel; PanEEControlHolder_Resize keeps
                    // that gap when the panel changes size.
                    newControl.Width = PanEEControlHolder.Width - 20;
                    newControl.Padding = new Padding(3);

                    allViewedControls.Add(newControl);
                    willBeViewedOnUI.Add(newControl);
                }
            }

            PanEEControlHolder.Controls.AddRange(willBeViewedOnUI.ToArray());
        }

        //close method here is where we want to persis the changes to the DB aka THE SAVE METHOD
        //there are 3 scenarios we will want to accoutn for here

        //the user has updated the EE in GP
        //the user has set them to be ignored
        //the user has made no actions on the form so we remind them about this
        private void bClose_Click(object sender, EventArgs e)
        {
            // One ID shared by every log entry written during this save, so the events of a single
            // save can be grouped.
            string saveCheckSumTransactionID = Guid.NewGuid().ToString();

            try
            {
                using (var connection = new SqlConnection(sqlConnectionString))
                {
                    connection.Open();
                    // The stored procedure command is built once and reused for each employee; its
                    // parameters are cleared at the top of each loop pass.
                    var UpdateSSNCSumCommand = new SqlCommand("GSUpdateDPIChecksum", connection);
                    UpdateSSNCSumCommand.CommandType = System.Data.CommandType.StoredProcedure;

                    foreach (var control in allViewedControls)
                    {
                        UpdateSSNCSumCommand.Parameters.Clear();
                        // An error for one employee is caught and logged here so the loop goes on
                        // to the rest.
                        try
                        {
                            UpdateSSNCSumCommand.Parameters.AddWithValue("@PrimaryID", control.VerifiedEE.EmployeeID);
                            UpdateSSNCSumCommand.Parameters.AddWithValue("@SecondaryID", string.Empty);
                            UpdateSSNCSumCommand.Parameters.AddWithValue("@ChecksumKey", "SSNVTracker");

                            // Ignoring wins if a control has both flags set; the update branch is
                            // checked only otherwise.
                            if (control.UserWantsToIgnoreThisEE)
                            {
                                TheirCompanyLogger.For().LogFullEvent(control.VerifiedEE.EmployeeID, "Tracker.Resolution", "SSNVTracker", saveCheckSumTransactionID, EventInitiators.Auditor, "User Ignored SSNV Failure", "Problem was " + control.VerifiedEE.errorString);

                                // The checksum covers SSN, last name and first name, plus birth
                                // date only when the tracker checks it, and is stored with reason
                                // "Ignored".
                                int newchecksum = 0;
                                if (shouldCheckDOB)
                                {
                                    newchecksum = Utils.GetChecksumOfTheseArguments(connection, control.VerifiedEE.SSN, control.VerifiedEE.LastName, control.VerifiedEE.FirstName, control.VerifiedEE.BirthDate);
                                }
                                else
                                {
                                    newchecksum = Utils.GetChecksumOfTheseArguments(connection, control.VerifiedEE.SSN, control.VerifiedEE.LastName, control.VerifiedEE.FirstName);
                                }

                                UpdateSSNCSumCommand.Parameters.AddWithValue("@NewChecksum", newchecksum);
                                UpdateSSNCSumCommand.Parameters.AddWithValue("@ReasonForChange", "Ignored");

                                UpdateSSNCSumCommand.ExecuteNonQuery();
                            }
                            else if (control.UserWantsToUpdateGP)
                            {
                                TheirCompanyLogger.For().LogFullEvent(control.VerifiedEE.EmployeeID, "Tracker.Resolution", "SSNVTracker", saveCheckSumTransactionID, EventInitiators.Auditor, "User Asked to update GP after reviewing SSNV Error", "Problem was " + control.VerifiedEE.errorString, EventReportVisibility.Visible_Hidden2FARequired, string.Format("Changes made: SSN={0}, LastName={1}, FirstName={2}, DOB={3}", control.txtSSNMask.Text, control.txtEmployeeLast.Text, control.txtEmployeeFirst.Text, (shouldCheckDOB == false) ? " [excluded by tracker settings]" : control.dtDOB.Value.Date.ToString()));

                                // The new values come from the control's edit fields, not from
                                // VerifiedEE, which still holds the values that were verified.
                                var updateGPCmd = new SqlCommand("update UPR00100 set SOCSCNUM = @SOCSCNUM, LASTNAME = @LASTNAME, FRSTNAME = @FIRSTNAME where EMPLOYID = @EMPLOYID", connection);
                                updateGPCmd.Parameters.AddWithValue("@EMPLOYID", control.VerifiedEE.EmployeeID);
                                // Dashes from the masked text box are removed, so a value shown as
                                // 000-00-0000 is stored as nine digits.
                                updateGPCmd.Parameters.AddWithValue("@SOCSCNUM", control.txtSSNMask.Text.Replace("-", ""));
                                updateGPCmd.Parameters.AddWithValue("@LASTNAME", control.txtEmployeeLast.Text);
                                updateGPCmd.Parameters.AddWithValue("@FIRSTNAME", control.txtEmployeeFirst.Text);

                                if (shouldCheckDOB)
                                {
                                    // Example: the text becomes "...FRSTNAME = @FIRSTNAME ,
                                    // BRTHDATE = @BIRTHDATE  where EMPLOYID = @EMPLOYID"; this
                                    // depends on " where " appearing exactly once in the command
                                    // text.
                                    updateGPCmd.CommandText = updateGPCmd.CommandText.Replace(" where ", " , BRTHDATE = @BIRTHDATE  where ");
                                    updateGPCmd.Parameters.AddWithValue("@BIRTHDATE", control.dtDOB.Value.Date);
                                }

                                updateGPCmd.ExecuteNonQuery();

                                // After an edit the stored checksum is set to -1 with reason
                                // "UserChanged" rather than to a checksum of the new values.
                                UpdateSSNCSumCommand.Parameters.AddWithValue("@NewChecksum", -1);
                                UpdateSSNCSumCommand.Parameters.AddWithValue("@ReasonForChange", "UserChanged");
                                UpdateSSNCSumCommand.ExecuteNonQuery();
                            }
                            else
                            { //do nothing because the function will run again next time the tracker is checking to see if it should alert. 

                                // Nothing is written to the database in this case; only the log
                                // entry is made.
                                TheirCompanyLogger.For().LogFullEvent(control.VerifiedEE.EmployeeID, "Tracker.Resolution", "SSNVTracker", saveCheckSumTransactionID, EventInitiators.Auditor, "User Asked to be reminder later about SSNV Failure", "Problem was " + control.VerifiedEE.errorString);
                            }
                        }
                        catch (Exception ex)
                        {
                            TheirCompanyLogger.For().LogFullEvent
                            (
                                  control.VerifiedEE.EmployeeID
                                , "Tracker.Resolution"
                                , "SSNVTracker"
                                , saveCheckSumTransactionID
                                , EventInitiators.Auditor
                                , "Error applying user's desired SSNV resolutions to an employee"
                                , null, EventReportVisibility.Visible_Hidden2FARequired, null, ex
                            );
                        }
                    }
                } //using block closes db conneciton
            }
            catch (Exception ex)
            {
                // Reached when the connection cannot be opened or something outside the
                // per-employee try fails; the message box and early return keep the form open so
                // the user can save again.
                TheirCompanyLogger.For().LogFullEvent(null, "Tracker.Resolution", "SSNVTracker", saveCheckSumTransactionID, EventInitiators.Auditor, "overall error applying user's desired resolutions to SSNVWork", null, EventReportVisibility.Visible_Hidden2FARequired, null, ex);
                MessageBox.Show(this, "Your resolutions could not be saved. Please try again.", "SSN Verification Tracker", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The form closes once saving has run; errors for single employees are only logged.
            this.Close();
        } //end click event for bclose which is the save button. 

        void cbSuggestionFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            FilterResults();
        }
        void FilterResults()
        {
            switch (cbSuggestionFilter.SelectedItem as string)
            {
                case "All Results":
                    // "All Results" and the default keep every row with a nonzero code, which
                    // includes codes outside the four named filters.
                    EEsToShowUser = totalResults.Where(row => row.errCode != 0).ToList();
                    break;
                case "Invalid SSN":
                    // Each named filter keeps rows with exactly one verification code.
                    EEsToShowUser = totalResults.Where(row => row.errCode != SSAVerificationResults.Unknown && row.errCode == SSAVerificationResults.SSNNotFound).ToList();
                    break;
                case "Name and SSN do not match":
                    EEsToShowUser = totalResults.Where(row => row.errCode != SSAVerificationResults.Unknown && row.errCode == SSAVerificationResults.NoMatch).ToList();
                    break;
                case "Unable To Inspect":
                    EEsToShowUser = totalResults.Where(row => row.errCode != SSAVerificationResults.Unknown && row.errCode == SSAVerificationResults.Somethingwrongwithinputs).ToList();
                    break;
                case "Pending":
                    EEsToShowUser = totalResults.Where(row => row.errCode != SSAVerificationResults.Unknown && row.errCode == SSAVerificationResults.ReceivedForWork).ToList();
                    break;
                default:
                    EEsToShowUser = totalResults.Where(row => row.errCode != 0).ToList();
                    break;
            }

            //do the search here too. 
            EEsToShowUser = EEsToShowUser.Where(a => a.EmployeeID.ToUpper().Contains(tbEmployeeAndEmpIDSearch.Text.ToUpper()) 
                                                || a.LastName.ToUpper().Contains(tbEmployeeAndEmpIDSearch.Text.ToUpper())
                                                || a.FirstName.ToUpper().Contains(tbEmployeeAndEmpIDSearch.Text.ToUpper())).ToList();

            // The search above ignores case by upper-casing ID, last name and first name, and
            // empty text keeps every row because Contains of an empty string is true; the page
            // count is then taken from the searched list.
            numPages = (int)Math.Ceiling((double)EEsToShowUser.Count / rowsPerPage);
            if (numPages == 0) { numPages = 1; }

            // Any change of filter or search starts again on page 1, so currentPage cannot point
            // past the new last page.
            currentPage = 1;
            setPaginationLabelText();
            BindEEResultsToUI();
            SetLabelText();
        }

        private void lblSearchEmployees_Click(object sender, EventArgs e)
        {
            // lblSearchEmployees sits over the text box as a placeholder; clicking it hides it and
            // hands focus to the box.
            lblSearchEmployees.Visible = false;
            tbEmployeeAndEmpIDSearch.Focus();
        }

        private void tbEmployeeAndEmpIDSearch_Leave(object sender, EventArgs e)
        {
            // The placeholder comes back only if the box is left empty.
            if (String.IsNullOrEmpty(tbEmployeeAndEmpIDSearch.Text))
            {
                lblSearchEmployees.Visible = true;
            }
        }

        private void searchBoxtimer_Tick(object sender, EventArgs e)
        {
            // Stopping on the first tick makes the timer a one-shot delay, so a burst of typing
            // causes one refilter.
            searchBoxtimer.Stop();
            searchBoxtimer.Enabled = false;

            FilterResults();
        }

        private void tbEmployeeAndEmpIDSearch_Click(object sender, EventArgs e)
        {
            lblSearchEmployees.Visible = false;
            tbEmployeeAndEmpIDSearch.Focus();
        }

        private void tbEmployeeAndEmpIDSearch_TextChanged(object sender, EventArgs e)
        {
            lblSearchEmployees.Visible = String.IsNullOrEmpty(tbEmployeeAndEmpIDSearch.Text);

            // Restarting on each keystroke pushes the tick back a full interval, so filtering
            // waits until typing pauses.
            searchBoxtimer.Enabled = true;
            searchBoxtimer.Stop();
            searchBoxtimer.Start();
        }

        private void PanEEControlHolder_Resize(object sender, EventArgs e)
        {
            // Only rows currently on the panel are resized; rows on other pages keep their earlier
            // width.
            foreach (var control in PanEEControlHolder.Controls.OfType<EEResolutionControl>())
            {
                control.Width = PanEEControlHolder.Width - 20;
                control.Padding = new Padding(3);
            }
        }
    } //end class
}//end namespace
