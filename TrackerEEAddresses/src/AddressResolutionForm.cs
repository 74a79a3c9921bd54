/*
 * Shows the results of an employee address validation run as a two-step wizard, then writes the
 * chosen changes through one SQL connection. The first step is a summary panel of per-status
 * counts; the second is a paged, filterable list of per-address review rows. The constructor
 * stores the address list and fills the counts. Load builds the map from filter text to category
 * key, and Shown starts a background worker whose completion handler groups the addresses into
 * category lists that the review page reads, narrows by the search box and pages. The Next/Finish
 * button's text decides which step runs, and Finish asks each address to apply its own resolution.
 */
using Syvetix.PayrollInspector.Utilities;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Syvetix.PayrollInspector.Trackers.TrackerEEAddresses
{
    public partial class AddressResolutionForm : Form
    {
        #region Member Variables

        /// <summary>
        /// Every address from the validation run, including ones the user has already corrected or
        /// ignored; the category lists, the counts and Finish all read from it.
        /// </summary>
        List<AddressAndValidation> addressesToShowUser;
        private string _summaryTitle = "Employee Verification Summary";
        private string _summaryDesc = "The results of the address verification are shown below. Click Next to proceed.";
        private string _suggestionTitle = "Employee Address Suggestions";
        private string _suggestionDesc = "Review the suggestions below. Click Finish to apply changes.";
        /// <summary>
        /// Category key to the addresses shown under that filter; stays empty until the worker
        /// completes, and the code checks Count &gt; 0 to know whether the review page can be
        /// built.
        /// </summary>
        private Dictionary<string, List<AddressAndValidation>> addressesByCategory = new Dictionary<string, List<AddressAndValidation>>();
        /// <summary>
        /// Maps each filter combo item text to a key of addressesByCategory, so the keys here must
        /// match the designer's item strings exactly or the lookups throw.
        /// </summary>
        private Dictionary<string, string> textToAddressGroupKeyMapping = new Dictionary<string, string>();
        /// <summary>
        /// Page size for the review list; HandlePagingOptions and the row loop in
        /// FillAndShowReviewAddresses both page by this value.
        /// </summary>
        private int numAddressesPerPage = 20;
        /// <summary>
        /// The paging formats take a 1-based first and last result number, such as 21 and 40.
        /// </summary>
        private string previousPageFormat = "<Previous ({0}-{1})";
        private string nextPageFormat = "Next ({0}-{1})>";
        private string currentlyShowingFormat = "Results {0} - {1}";
        private string sqlConnectionString;
        /// <summary>
        /// True only while Load runs, so that setting the filter's SelectedIndex there does not
        /// build review rows before the category lists exist.
        /// </summary>
        private bool loading;
        AddressAndValidation toShow;
        /// <summary>
        /// 1-based page number of the review list; HandlePagingOptions sets it to 0 when the
        /// current filter matches nothing.
        /// </summary>
        private int currentPage;
        /// <summary>
        /// Page count for the current filter and search, recomputed on every fill; 45 results at 20
        /// per page give 3.
        /// </summary>
        private int lastPage;
        /// <summary>
        /// Set false when the background work starts and true once the category lists are built.
        /// </summary>
        private bool workerFinished;
        private bool updateAllSelected = false;

        #endregion

        #region Ctors

        public AddressResolutionForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Summary counts are filled here, before Load, so that they are already in place when the
        /// form first paints.
        /// </summary>
        public AddressResolutionForm(List<AddressAndValidation> addressesToShowUser, string sqlConnectionString)
            : this()
        {
            this.addressesToShowUser = addressesToShowUser;
            this.sqlConnectionString = sqlConnectionString;
            FillAndShowAddressSummary();
        }

        #endregion

        #region Private Helpers

        /// <summary>
        /// Switches the shared header and footer between the summary step (true) and the review
        /// step (false). It looks up cbSuggestionFilter.Text in the mapping, so it must not run
        /// before Load has filled it.
        /// </summary>
        private void HandlePanelDependentControls(bool showSummaryControls)
        {
            lblShow.Visible = !showSummaryControls;
            cbSuggestionFilter.Visible = !showSummaryControls;
            tbEmployeeAndEmpIDSearch.Visible = !showSummaryControls;
            lblSearchEmployees.Visible = !showSummaryControls;
            // The Update All link is hidden when the filter shows correct addresses, since they
            // have no suggestion to take.
            llUpdateAll.Visible = !showSummaryControls && textToAddressGroupKeyMapping[cbSuggestionFilter.Text] != ValidationResults.OK.ToString();//We wont show on correct addresses.
            bBack.Visible = !showSummaryControls;
            if (showSummaryControls)
            {
                // Paging links are only hidden here; on the review step HandlePagingOptions
                // decides their visibility.
                llPreviousPage.Visible = llNextPage.Visible = llFirstPage.Visible = llLastPage.Visible = lCurrResults.Visible = false;
            }
            lblTitle.Text = showSummaryControls ? _summaryTitle : _suggestionTitle;
            lblTitleDesc.Text = showSummaryControls ? _summaryDesc : _suggestionDesc;
            bNextFinish.Visible = true;
            bNextFinish.Text = showSummaryControls ? "Next" : "Finish";
        }

        /// <summary>
        /// Counts each status for the summary panel, skipping rows the user has already corrected
        /// or ignored; the inspected total alone counts every row. Each label switches to its
        /// singular wording when its count is exactly 1.
        /// </summary>
        private void RefreshValidationSummaries()
        {
            lblNumInspected.Text = addressesToShowUser.Count.ToString("N0");


            List<AddressAndValidation> toShow = addressesToShowUser.Where(row => !row.UserHasCorrected &&
                                    !row.UserHasIgnored && row.ValidationResult == ValidationResults.OK).ToList();

            lblNumCorrect.Text = toShow.Count.ToString("N0");

            toShow = addressesToShowUser.Where(row => !row.UserHasCorrected &&
                                    !row.UserHasIgnored && row.ValidationResult == ValidationResults.MovedCorrection).ToList();

            lblNumMoved.Text = toShow.Count.ToString("N0");

            toShow = addressesToShowUser.Where(row => !row.UserHasCorrected &&
                                    !row.UserHasIgnored && row.ValidationResult == ValidationResults.MajorCorrection).ToList();

            lblNumMajor.Text = toShow.Count.ToString("N0");

            toShow = addressesToShowUser.Where(row => !row.UserHasCorrected &&
                                    !row.UserHasIgnored && row.ValidationResult == ValidationResults.MinorCorrection).ToList();

            lblNumMinor.Text = toShow.Count.ToString("N0");

            toShow = addressesToShowUser.Where(row => !row.UserHasCorrected &&
                                    !row.UserHasIgnored && row.ValidationResult == ValidationResults.Uncertain).ToList();

            lblNumUncertain.Text = toShow.Count.ToString("N0");

            toShow = addressesToShowUser.Where(row => !row.UserHasCorrected &&
                                   !row.UserHasIgnored && row.ValidationResult == ValidationResults.Bad).ToList();

            lblInvalidAddresses.Text = "Invalid Addresses";
            if (toShow.Count == 1)
            {
                lblInvalidAddresses.Text = "Invalid Address";
            }

            lblNumInvalid.Text = toShow.Count.ToString("N0");

            toShow = addressesToShowUser.Where(row => !row.UserHasCorrected &&
                                   !row.UserHasIgnored && row.ValidationResult == ValidationResults.Foreign).ToList();

            lblForeignAddresses.Text = "Foreign Addresses";
            if (toShow.Count == 1)
            {
                lblForeignAddresses.Text = "Foreign Address";
            }
            lblNumForeign.Text = toShow.Count.ToString("N0");

            toShow = addressesToShowUser.Where(row => !row.UserHasCorrected &&
            !row.UserHasIgnored && row.ValidationResult == ValidationResults.UNINSPECTABLE).ToList();

            // The unable-to-inspect line stays hidden unless at least one such address exists.
            lblNumUninspected.Visible = false;
            lblUninspectedAddresses.Visible = false;
            if (toShow.Count > 0)
            {
                lblNumUninspected.Visible = true;
                lblUninspectedAddresses.Visible = true;
                lblUninspectedAddresses.Text = "Addresses Unable to Inspect";
                if (toShow.Count == 1)
                    lblUninspectedAddresses.Text = "Address Unable to Inspect";

                lblNumUninspected.Text = toShow.Count.ToString("N0");
            }

        }
        #endregion

        #region Event Handlers

        /// <summary>
        /// Fills the filter map before setting SelectedIndex and before
        /// HandlePanelDependentControls, both of which look up the current filter text. The loading
        /// flag keeps the SelectedIndexChanged handler from trying to build rows, because the
        /// category lists are still empty.
        /// </summary>
        private void AddressResolutionForm_Load(object sender, EventArgs e)
        {
            loading = true;
            textToAddressGroupKeyMapping.Clear();
            textToAddressGroupKeyMapping.Add("All Addresses", "All");
            textToAddressGroupKeyMapping.Add("Addresses With Suggestions", "WithSuggestions");
            textToAddressGroupKeyMapping.Add("Correct Addresses", ValidationResults.OK.ToString());
            textToAddressGroupKeyMapping.Add("Move Updates", ValidationResults.MovedCorrection.ToString());
            textToAddressGroupKeyMapping.Add("Major Suggestions", ValidationResults.MajorCorrection.ToString());
            textToAddressGroupKeyMapping.Add("Minor Suggestions", ValidationResults.MinorCorrection.ToString());
            textToAddressGroupKeyMapping.Add("Uncertain Suggestions", ValidationResults.Uncertain.ToString());
            textToAddressGroupKeyMapping.Add("Invalid Addresses", ValidationResults.Bad.ToString());
            textToAddressGroupKeyMapping.Add("Unable To Inspect", ValidationResults.UNINSPECTABLE.ToString());
            
            panAddressValidationSummary.BringToFront();
            
            // Index 1 is "Addresses With Suggestions", the filter shown by default on the review
            // step.
            cbSuggestionFilter.SelectedIndex = 1;

            HandlePanelDependentControls(true);
            loading = false;
        }
        /// <summary>
        /// Brings the summary panel forward; the counts are recomputed only while the category
        /// lists are still empty, so after the worker has completed, later calls show the counts
        /// from before.
        /// </summary>
        private void FillAndShowAddressSummary()
        {
            this.Cursor = Cursors.WaitCursor;
            panAddressValidationSummary.BringToFront();

            if (addressesByCategory.Count == 0)
            {
                RefreshValidationSummaries();
            }
            this.Cursor = Cursors.Default;
        }
        /// <summary>
        /// Rebuilds the review rows for the current filter, search text and page. Old row controls
        /// are removed and disposed first; each new row is an AddressAndSuggestionsControl given
        /// its address and the connection string. It needs the category lists built by the worker,
        /// because it indexes addressesByCategory directly.
        /// </summary>
        public void FillAndShowReviewAddresses()
        {
            this.Cursor = Cursors.WaitCursor;
            flowReviewAddresses.SuspendLayout();
            List<Control> oldRows = flowReviewAddresses.Controls.Cast<Control>().ToList();
            flowReviewAddresses.Controls.Clear();
            foreach (Control oldRow in oldRows)
            {
                oldRow.Dispose();
            }
            flowReviewAddresses.ResumeLayout();

            System.GC.Collect();
            
            string key = textToAddressGroupKeyMapping[cbSuggestionFilter.Text];
            // The search is case-insensitive and matches the employee name or native ID; an empty
            // search box matches every row, since every string contains the empty string.
            List<AddressAndValidation> toShowUser = addressesByCategory[key].Where(a =>
                 a.EmployeeName.ToUpper().Contains(tbEmployeeAndEmpIDSearch.Text.ToUpper()) ||
                 a.EmployeeNativeID.ToUpper().Contains(tbEmployeeAndEmpIDSearch.Text.ToUpper())).ToList();

            // Paging must be computed before the rows are added, because it resets currentPage to
            // 0 when nothing matches.
            HandlePagingOptions(toShowUser.Count);
            flowReviewAddresses.SuspendLayout();
            // When everything fits on one page the page number is ignored and all matches are
            // shown.
            if (toShowUser.Count <= numAddressesPerPage)
            {
                foreach (AddressAndValidation address in toShowUser)
                {
                    // Rows alternate AliceBlue and White, starting with AliceBlue, using the
                    // number of rows added so far.
                    flowReviewAddresses.Controls.Add(new AddressAndSuggestionsControl(address, flowReviewAddresses.Controls.Count % 2 == 0 ? Color.AliceBlue : Color.White, sqlConnectionString));
                }
            }
            else
            {
                // Shows the slice for currentPage; with 45 matches on page 3, i runs from 40 and
                // the break stops after index 44, the last match.
                for (int i = (currentPage - 1) * numAddressesPerPage; i < (currentPage * numAddressesPerPage); i++)
                {
                    flowReviewAddresses.Controls.Add(new AddressAndSuggestionsControl(toShowUser[i], flowReviewAddresses.Controls.Count % 2 == 0 ? Color.AliceBlue : Color.White, sqlConnectionString));
                    if (toShowUser.Count - 1 == i)
                        break;
                }
            }

            // During Load the summary panel must stay in front, so the list is raised only
            // afterward.
            if (!loading)
            {
                flowReviewAddresses.BringToFront();
            }
            flowReviewAddresses.ResumeLayout();
            
            // New rows get their width from the resize handler, which also accounts for the
            // scrollbar that a full page may add.
            flowReviewAddresses_Resize(this, EventArgs.Empty);
            
            this.Cursor = Cursors.Default;
        }
        private void bApply_Click(object sender, EventArgs e)
        {
        }
        public void bBack_Click(object sender, EventArgs e)
        {
            panAddressValidationSummary.BringToFront();
            HandlePanelDependentControls(true);
            FillAndShowAddressSummary();
        }
        /// <summary>
        /// Uses its own caption as the step: "Next" builds the review list and then switches the
        /// controls, which changes the caption to "Finish"; "Finish" applies the changes, and any
        /// exception in either branch is logged and reported with the same message.
        /// </summary>
        private void bNextFinish_Click(object sender, EventArgs e)
        {
            try
            {
                if (bNextFinish.Text == "Next")
                {
                    FillAndShowReviewAddresses();
                    HandlePanelDependentControls(false);
                }
                else
                {
                    this.Cursor = Cursors.WaitCursor;
                    //We need to go ahead and apply these
                    //First log the beginning if this function
                    TheirCompanyLogger.For().LogFullEvent(
                        null,
                        "Traker.ResolutionWizard",
                        "EEAddressTracker",
                        null,
                        EventInitiators.System,
                        "Updating current group of addresses",
                        addressesToShowUser.Count + " of " + lblTitleDesc.Text,
                        EventReportVisibility.VisibleBoth
                    );

                    // One connection is opened and shared by every address's resolution call; it
                    // is disposed when the loop ends.
                    using (SqlConnection connection = new SqlConnection(sqlConnectionString))
                    {
                        connection.Open();

                        // Every address in the run is passed, not just the current filter or page;
                        // each address decides for itself what to apply.
                        foreach (AddressAndValidation element in addressesToShowUser)
                        {
                            // A failure on one address is logged and shown, and the loop goes on
                            // to the next address.
                            try
                            {
                                element.ActuallyPerformAddressResolution(connection);
                            }
                            catch (Exception ex)
                            {
                                TheirCompanyLogger.For().LogFullEvent(
                                    element.EmployeeNativeID,
                                    "Tracker.ResolutionWizard",
                                    TrackerVariables.MyTrackerID,
                                    null,
                                    EventInitiators.System,
                                    "Unexpected error while applying an address suggestion",
                                    null,
                                    EventReportVisibility.VisibleBoth,
                                    null,
                                    ex
                                );

                                //This only applies when we're applying suggestions separately, and in that case we actually want to
                                //show the user an error -- this way they know that it's not having an affect and they should try it again -- PS-1969
                                MessageBox.Show("Could not apply the address change to you requested to employee " + element.EmployeeNativeID, 
                                    "Address Repair Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                    }

                    // The form closes with OK only after the loop; if opening the connection
                    // fails, the outer catch reports it and the form stays open.
                    DialogResult = DialogResult.OK;
                    Close();
                }
            }
            catch (Exception ex)
            {
                TheirCompanyLogger.For().LogFullEvent(
                    null,
                    "Tracker.ResolutionWizard",
                    TrackerVariables.MyTrackerID,
                    null,
                    EventInitiators.System,
                    "Unexpected error while applying all address suggestions",
                    null,
                    EventReportVisibility.VisibleBoth,
                    null,
                    ex
                );

                MessageBox.Show("Could not apply all of the changes you requested.", "Address Repair Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Starts again at the first page whenever the search changes; it does nothing until the
        /// worker has built the category lists.
        /// </summary>
        private void FilterResults()
        {
            this.Cursor = Cursors.WaitCursor;
            currentPage = 1;
            if (!loading && addressesByCategory.Count > 0 )
            {
                FillAndShowReviewAddresses();
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// The placeholder label lies over the search box, so a click on it hands focus to the box
        /// underneath.
        /// </summary>
        private void lblSearchEmployees_Click(object sender, EventArgs e)
        {
            lblSearchEmployees.Visible = false;
            tbEmployeeAndEmpIDSearch.Focus();
        }

        /// <summary>
        /// The placeholder comes back only when focus leaves an empty box.
        /// </summary>
        private void tbEmployeeAndEmpIDSearch_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(tbEmployeeAndEmpIDSearch.Text))
            {
                lblSearchEmployees.Visible = true;
            }
        }

        /// <summary>
        /// The timer fires once per pause in typing; stopping it first keeps a slow filter from
        /// running again.
        /// </summary>
        private void searchBoxtimer_Tick(object sender, EventArgs e)
        {
            searchBoxtimer.Stop();
            searchBoxtimer.Enabled = false;
            FilterResults();
        }

        private void tbEmployeeAndEmpIDSearch_Click(object sender, EventArgs e)
        {
            lblSearchEmployees.Visible = false;
            tbEmployeeAndEmpIDSearch.Focus();
        }

        /// <summary>
        /// Restarting the timer on each keystroke delays filtering until typing pauses for one
        /// timer interval.
        /// </summary>
        private void tbEmployeeAndEmpIDSearch_TextChanged(object sender, EventArgs e)
        {
            lblSearchEmployees.Visible = string.IsNullOrEmpty(tbEmployeeAndEmpIDSearch.Text);
            searchBoxtimer.Enabled = true;
            searchBoxtimer.Stop();
            searchBoxtimer.Start(); 
        }
        private void bClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Row widths follow the list's width, leaving 25 pixels when the vertical scrollbar shows
        /// and 8 when it does not.
        /// </summary>
        private void flowReviewAddresses_Resize(object sender, EventArgs e)
        {
            flowReviewAddresses.SuspendLayout();
            foreach (Control c in flowReviewAddresses.Controls)
            {
                c.Width = flowReviewAddresses.Width - (flowReviewAddresses.VerticalScroll.Visible ? 25 : 8);
            }
            flowReviewAddresses.ResumeLayout();
        }

        private void panFlowHolder_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Changing the filter returns to page 1; it is ignored during Load and before the category
        /// lists exist.
        /// </summary>
        private void cbSuggestionFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            currentPage = 1;
            if (!loading && addressesByCategory.Count > 0)
            {
                FillAndShowReviewAddresses();
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Quit closes with OK, the same result as Finish, but without applying any change.
        /// </summary>
        private void bQuit_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void llLastPage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            currentPage = lastPage;
            FillAndShowReviewAddresses();
        }

        private void llFirstPage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            currentPage = 1;
            FillAndShowReviewAddresses();
        }

        /// <summary>
        /// These handlers change currentPage and rebuild; the links' visibility from
        /// HandlePagingOptions keeps the number between 1 and lastPage.
        /// </summary>
        private void llPreviousPage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            currentPage--;
            FillAndShowReviewAddresses();
        }

        private void llNextPage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            currentPage++;
            FillAndShowReviewAddresses();
        }

        /// <summary>
        /// Works out the page count and the link texts for totalResults matches. With 45 matches,
        /// 45 / 20 = 2 full pages and a remainder of 5, so lastPage becomes 3 and the last page
        /// holds 5; with 40 matches, the remainder is 0, so lastPage stays 2 and the last page
        /// holds a full 20.
        /// </summary>
        private void HandlePagingOptions(int totalResults)
        {
            lastPage = 0;
            int numToShowLast = 0;

            if (totalResults > 0)
            {
                lastPage = totalResults / numAddressesPerPage;
                numToShowLast = totalResults % numAddressesPerPage;

                if (numToShowLast == 0)
                {
                    numToShowLast = numAddressesPerPage;
                }
                else
                {
                    lastPage++;
                }
            }
            else
            {
                // No matches: currentPage and lastPage are both 0, so the checks below hide every
                // paging link and the results label.
                currentPage = 0;
            }
            
            llFirstPage.Visible = llPreviousPage.Visible = currentPage > 1;
            llLastPage.Visible = llNextPage.Visible = currentPage != lastPage;
            lCurrResults.Visible = lastPage > 0;

            // For page 2 of 45: start 21, end 40, previous 1-20, next 41-60; since page 3 is last,
            // the next range is trimmed to 41-45.
            int start = ((currentPage - 1) * numAddressesPerPage) + 1;
            int end = start + numAddressesPerPage - 1;
            int prevStart = start - numAddressesPerPage;
            int prevEnd = end - numAddressesPerPage;
            int nextStart = start + numAddressesPerPage;
            int nextEnd = end + numAddressesPerPage;

            if (currentPage == lastPage)
                end = start + numToShowLast - 1;

            if (currentPage + 1 == lastPage)
                nextEnd = nextStart + numToShowLast - 1;

            llPreviousPage.Text = string.Format(previousPageFormat, prevStart, prevEnd);
            llNextPage.Text = string.Format(nextPageFormat, nextStart, nextEnd);
            lCurrResults.Text = string.Format(currentlyShowingFormat, start, end);

            // Places the results label and the next and last links one after another from the
            // previous link's right edge, using sizes measured after the new texts were set.
            Point newLocation = new Point(llPreviousPage.Location.X + llPreviousPage.Size.Width + 2, llPreviousPage.Location.Y);
            lCurrResults.Location = newLocation;

            newLocation = new Point(lCurrResults.Location.X + lCurrResults.Size.Width + 2, llPreviousPage.Location.Y);
            llNextPage.Location = newLocation;


            newLocation = new Point(llNextPage.Location.X + llNextPage.Size.Width + 1, llPreviousPage.Location.Y);
            llLastPage.Location = newLocation;
        }

        #endregion

        private void addressSuggestionLoader_DoWork(object sender, DoWorkEventArgs e)
        {
            workerFinished = false;
        }

        /// <summary>
        /// Runs after the empty background work and builds every category list on the UI thread.
        /// Each status list skips corrected or ignored rows, but "All" is the full list itself. The
        /// button is disabled with a loading caption meanwhile, and DoEvents lets that caption
        /// paint before the grouping starts.
        /// </summary>
        private void addressSuggestionLoader_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            bNextFinish.Enabled = false;
            bNextFinish.Text = "Loading...";
            Application.DoEvents();
            addressesByCategory.Clear();
            addressesByCategory.Add("All", addressesToShowUser);
            addressesByCategory.Add(ValidationResults.OK.ToString(), addressesToShowUser.Where(row => !row.UserHasCorrected &&
                                    !row.UserHasIgnored && row.ValidationResult == ValidationResults.OK).ToList());
            addressesByCategory.Add(ValidationResults.MovedCorrection.ToString(), addressesToShowUser.Where(row => !row.UserHasCorrected &&
                                    !row.UserHasIgnored && row.ValidationResult == ValidationResults.MovedCorrection).ToList());
            addressesByCategory.Add(ValidationResults.MajorCorrection.ToString(), addressesToShowUser.Where(row => !row.UserHasCorrected &&
                                    !row.UserHasIgnored && row.ValidationResult == ValidationResults.MajorCorrection).ToList());
            addressesByCategory.Add(ValidationResults.MinorCorrection.ToString(), addressesToShowUser.Where(row => !row.UserHasCorrected &&
                                    !row.UserHasIgnored && row.ValidationResult == ValidationResults.MinorCorrection).ToList());
            addressesByCategory.Add(ValidationResults.Uncertain.ToString(), addressesToShowUser.Where(row => !row.UserHasCorrected &&
                                    !row.UserHasIgnored && row.ValidationResult == ValidationResults.Uncertain).ToList());
            addressesByCategory.Add(ValidationResults.Bad.ToString(), addressesToShowUser.Where(row => !row.UserHasCorrected &&
                                    !row.UserHasIgnored && row.ValidationResult == ValidationResults.Bad).ToList());
            addressesByCategory.Add(ValidationResults.Foreign.ToString(), addressesToShowUser.Where(row => !row.UserHasCorrected &&
                !row.UserHasIgnored && row.ValidationResult == ValidationResults.Foreign).ToList());
            addressesByCategory.Add(ValidationResults.UNINSPECTABLE.ToString(), addressesToShowUser.Where(row => !row.UserHasCorrected &&
                !row.UserHasIgnored && row.ValidationResult == ValidationResults.UNINSPECTABLE).ToList());


            // The suggestions category joins the major, minor, move and uncertain lists in that
            // order; correct, invalid, foreign and uninspectable addresses are left out.
            addressesByCategory.Add("WithSuggestions", new List<AddressAndValidation>());
            addressesByCategory["WithSuggestions"].AddRange(addressesByCategory[ValidationResults.MajorCorrection.ToString()]);
            addressesByCategory["WithSuggestions"].AddRange(addressesByCategory[ValidationResults.MinorCorrection.ToString()]);
            addressesByCategory["WithSuggestions"].AddRange(addressesByCategory[ValidationResults.MovedCorrection.ToString()]);
            addressesByCategory["WithSuggestions"].AddRange(addressesByCategory[ValidationResults.Uncertain.ToString()]);

            bNextFinish.Enabled = true;
            bNextFinish.Text = "Next";
            workerFinished = true;
        }

        /// <summary>
        /// DoEvents lets the form finish painting before the worker starts.
        /// </summary>
        private void AddressResolutionForm_Shown(object sender, EventArgs e)
        {
            Application.DoEvents();
            addressSuggestionLoader.RunWorkerAsync();
        }

        /// <summary>
        /// Uses the link's own text as a toggle. "Update All" gives every address its first
        /// suggestion, or none if it has none; "Remind All" clears all of them. Both act on every
        /// address in the run, not just the current filter, clear the ignore flag, and rebuild the
        /// rows so that they show the new choices.
        /// </summary>
        private void llUpdateAll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if(llUpdateAll.Text == "Update All")
            {
                foreach (AddressAndValidation element in addressesToShowUser)
                {
                        element.OriginalAddress.UserWantsToIgnoreTheseAddressProblems = false;
                        element.UpdateDynamicsWithThisAddress = element.AddressCorrectionSuggestions.Count > 0 ?
                            element.AddressCorrectionSuggestions[0] : null;
                }
                FillAndShowReviewAddresses();
                llUpdateAll.Text = "Remind All";
            }
            else if (llUpdateAll.Text == "Remind All")
            {
                foreach (AddressAndValidation element in addressesToShowUser)
                {
                    element.OriginalAddress.UserWantsToIgnoreTheseAddressProblems = false;
                    element.UpdateDynamicsWithThisAddress = null;
                }
                FillAndShowReviewAddresses();
                llUpdateAll.Text = "Update All";
            }
        }
    }
}
