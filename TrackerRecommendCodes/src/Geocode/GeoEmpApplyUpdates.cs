/*
 * Lists geocode tax-code comparisons from the wizard state as one GeoEmpFixRow per employee, shown
 * in a scrolling panel. A filter combo box and a search box choose which rows are shown, and the
 * rows are split into pages of numFixersPerPage. WizPerformPageAction builds the rows once into
 * fixers. FilterResults then narrows them into fixersToShow, calls HandlePagingOptions to work out
 * the page links, and adds the current page's rows to fpMain. The filter, search, paging and
 * "Update All" handlers share fixersToShow, currentPage and lastPage. WizLeavingPage blocks
 * navigation while a selected row still needs manual review.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Syvetix.GSUtils;
using Syvetix.PayrollInspector.Geocode;
using Syvetix.PayrollInspector.PayrollInspectorPackageStuffs;
using Syvetix.PayrollInspector.Trackers;
using Syvetix.PayrollInspector.Trackers.TrackerRecommendCodes.Geocode2;
using Syvetix.WizardControl;

namespace Syvetix.PayrollInspector.Geocode
    {
    public partial class GeoEmpApplyUpdates : WizardPage
        {
        private TrackerBatcher batcher;
        private IDpiDataSource dataSource;

        public GeoEmpApplyUpdates()
            {
            InitializeComponent();
            // The search timer runs once after construction. Its first tick calls FilterResults,
            // which returns at once while cbFilter has no selected item, and then the tick
            // disables the timer.
            searchBoxtimer.Enabled = true;
            }

        /// <summary>
        /// Every comparison for every scanned employee, taken from the wizard state at the start of
        /// WizPerformPageAction.
        /// </summary>
        private List<GeoTaxCodeComparison> allUpdates = new List<GeoTaxCodeComparison>();
        /// <summary>
        /// One row control per distinct EmployeeID. Rows removed from fpMain stay here, so their
        /// selections persist across filtering and paging.
        /// </summary>
        private List<GeoEmpFixRow> fixers = new List<GeoEmpFixRow>();
        /// <summary>
        /// Each Key must match a case in FilterResults' switch, and each Value is the text shown in
        /// cbFilter. The first entry is the one selected after binding.
        /// </summary>
        private List<KeyValuePair<string,string>> filters = new List<KeyValuePair<string, string>>()
                                                                {
                                                                    new KeyValuePair<string, string>("All Alerted","All Employees with Alerts"),
                                                                    new KeyValuePair<string, string>("AllThatShouldBeUpdated","Employees with any suggested changes"),
                                                                    new KeyValuePair<string, string>("ExtraCodesThatShouldBeRemoved","Employees with codes that should be removed"),
                                                                    new KeyValuePair<string, string>("MissingCodesThatShouldBeAdded","Employees missing codes that should be added"),
                                                                    new KeyValuePair<string, string>("IncorrectCodesThatShouldBeChanged","Employees with incorrect codes that should be updated"),
                                                                    new KeyValuePair<string, string>("Errors","Employees who could not be Geocoded"),
                                                                    new KeyValuePair<string, string>("Uncertain","Employees who have uncertain results"),
                                                                    new KeyValuePair<string, string>("All","All Scanned Employees"),
                                                                };

        /// <summary>
        /// The rows matching the current filter and search text, across all pages. For the "All"
        /// filter with no search text it is the same list object as fixers.
        /// </summary>
        private List<GeoEmpFixRow> fixersToShow = new List<GeoEmpFixRow>();
        /// <summary>
        /// A 1-based page number. HandlePagingOptions sets it to 0 when nothing matches.
        /// </summary>
        private int currentPage = 1;
        /// <summary>
        /// The page count computed by HandlePagingOptions, or 0 when there are no results.
        /// </summary>
        private int lastPage;
        private int numFixersPerPage { get; set; } = 20;
        private string currentRule = "";
        private string previousPageFormat = "<Previous ({0}-{1})";
        private string nextPageFormat = "Next ({0}-{1})>";
        private string currentlyShowingFormat = "Results {0} - {1}";
        public override void WizPerformPageAction(NavigationDirection nd)
            {
            base.WizPerformPageAction(nd);
            // A tick-based identifier passed to the error log so that entries from this load can
            // be grouped.
            string loadID = DateTime.Now.Ticks.ToString();
            try
                {
                fixers.Clear();
                fixersToShow.Clear();
                // The DataSource is cleared first because WinForms does not allow Items to be
                // modified while a DataSource is bound. ValueMember and DisplayMember name the
                // KeyValuePair properties.
                cbFilter.DataSource = null;
                cbFilter.Items.Clear();
                cbFilter.ValueMember = "Key";
                cbFilter.DisplayMember = "Value";
                cbFilter.DataSource = filters;

                // pState casts the wizard's shared State, so this page expects the previous step
                // to have filled GeoTaxCodeComparisons.
                allUpdates = pState.GeoTaxCodeComparisons;
                var employees = allUpdates.Select
                    (
                        c => c.EmployeeID
                    ).Distinct().ToArray();

                string intro = "Our Geocode process suggests changes for {0} employees. Select the ones you would like to apply and click 'Next' to begin processing them.";
                // The header count is the number of distinct EmployeeDexRowID values, while the
                // rows below are built per distinct EmployeeID.
                labHeader.Text = String.Format(intro, allUpdates.Select(u => u.EmployeeDexRowID).Distinct().ToList().Count);

                List<GSUtils.GreatPlains.PackageLocation> locations;
                // Locations are read once on a short-lived connection, and the same list is handed
                // to every row.
                using (SqlConnection Conn = new SqlConnection(TrackerVariables.sqlConnectionString))
                    {
                    locations = GSUtils.GreatPlains.GetGPLocations(Conn, null, false);
                    }

                foreach (string employeeID in employees)
                    {
                    // updates is never empty, because employeeID came from allUpdates itself.
                    // Ordering by JurisdictionType descending decides which comparison supplies
                    // EmployeeFacts through updates[0].
                    var updates = allUpdates.Where(u => u.EmployeeID == employeeID).OrderByDescending(u => u.JurisdictionType).ToArray();
                    
                    GeoEmpFixRow x = new GeoEmpFixRow(TrackerVariables.MyTrackerID, updates, updates[0].EmployeeFacts.AssignedDefaultLocation, locations);
                    x.Width = fpMain.Width - 30;
                    fixers.Add(x);
                    }

                // Called with non-null EventArgs, so the page is reset to 1 and the panel is
                // filled now that fixers holds the rows.
                cbFilter_SelectedIndexChanged(this,new EventArgs());

                //Anything left to do or verify for this step?  If not, skip right to Finish page.
                if (!allUpdates.Any(u => u.ConflictType != GeoTaxCodeConflictType.NoUpdate && u.ConflictType != GeoTaxCodeConflictType.BadAddress))
                {
                    // Finish is offered when no comparison is anything other than NoUpdate or
                    // BadAddress, including when allUpdates is empty.
                    this.DisplayButtons = WizardButtonSets.StandardButtonsWithFinish;
                }
                else
                {
                    this.DisplayButtons = WizardButtonSets.StandardButtons;
                }

                }
            catch(Exception Ex)
                {
                TheirCompanyLogger.For(null).LogFullEvent(null, "Update Employee Tax Codes", "UpdateTaxCodes", loadID, EventInitiators.Person, "Load Error", "Error loading GeoEmpApplyUpdates", EventReportVisibility.Visible, null, Ex);
                VisualUtils.ShowError("There was an error loading the wizard. Contact support.", "Error showing employees with updates");
                }
            finally
                {
                // Restores the default cursor whether the load succeeded or was logged as an
                // error.
                Cursor = Cursors.Default;
                }
            }

        /// <summary>
        /// Runs for any navigation direction. It stops at the first row holding a code marked
        /// ShouldRepair that is neither EligibleToUpdate nor ObtainedManualReview. An exception
        /// during the check is logged as hidden, and navigation then falls through to the base
        /// result.
        /// </summary>
        public override bool WizLeavingPage(NavigationDirection nd)
            {
            this.Cursor = Cursors.WaitCursor;
            try
                {
                foreach (GeoEmpFixRow fix in fixers)
                    {
                    //If any row is not selected to fix, and we are stuck (cannot get past current manual steps), then stop.
                    if (fix.SingleTaxCodeControls.Any(a =>
                        !a.TaxCodeIssue.EligibleToUpdate &&
                        !a.TaxCodeIssue.ObtainedManualReview &&
                        a.TaxCodeIssue.ShouldRepair
                    )
                    )
                    {
                    MessageBox.Show(
                        "You have selected to apply suggestions for " + fix.EmpNameAndEin + ", but it requires manual attention from you first. Please click the View link on that item above before continuing on.",
                        "Manual Review Required", 
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information
                        );
                        // Returning false keeps the wizard on this page. The finally block still
                        // resets the cursor.
                        return false;
                    }
                }
                }
                catch (Exception Ex)
                {
                    TheirCompanyLogger.For(null).LogFullEvent(null,
                        "ApplyUpdates",
                        TrackerVariables.MyTrackerID,
                        null,
                        EventInitiators.Person, "Error while trying to move off the page where the user chooses suggestions..",
                        cbFilter.SelectedItem == null ? "Nothing Selected" : cbFilter.SelectedItem.ToString(),
                        EventReportVisibility.Hidden,
                        null,
                        Ex);
                }
                finally
                {
                    Cursor = Cursors.Default;
                }

            return base.WizLeavingPage(nd);
            }

        private GeocodeResultsForWizard pState
            {
            // A direct cast, so a State of any other type throws InvalidCastException on first
            // use.
            get { return (GeocodeResultsForWizard)base.State; }
            }

        private void chkSelectAll_CheckedChanged(object sender, EventArgs e)
        {
        // The flag is true only while the toggle runs and is cleared right after.
        selectAllNoneClicked = true;
        HandleRepairAllLinkWhenClicked();
        selectAllNoneClicked = false;
        }

        private void HandleRepairAllLinkWhenClicked()
            {
            // The link's own text holds the toggle state. Any other text does nothing. Both
            // branches act on all of fixersToShow, including rows on pages not currently
            // displayed.
            if (llRepairAll.Text == "Update All")
                {
                foreach (GeoEmpFixRow fix in fixersToShow)
                    {
                    fix.SetEligibleCodesToUpdate();
                    }
                llRepairAll.Text = "Remind All Later";
                }
            else if (llRepairAll.Text == "Remind All Later")
                {
                foreach (GeoEmpFixRow fix in fixersToShow)
                    {
                    fix.SetEligibleCodesToRemindLater();
                    }
                llRepairAll.Text = "Update All";
                llRepairAll.Location = new Point(194, 62); //Have to fix the X position after the text change, because depending on the length of the link text, the X position is moved. Fix it back to it's original position.
                }
            }

        private void cbFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            //If this is triggered by an actual changed event in the UI, always display from page 1.
            if (e != null)
            {
                // The paging links pass null EventArgs so that they keep the currentPage they just
                // set. Every other caller starts over at page 1.
                currentPage = 1;
            }
            FilterResults();

        }

        private bool selectAllNoneClicked = false;

        private void FilterResults()
            {
            this.Cursor = Cursors.WaitCursor;
            try
                {
                //Initial page load when there is no employees WITH updates just leaves cbFilter.SelectItem empty.
                if (cbFilter.SelectedItem == null)
                    {
                    // Returning here still runs the finally block, which resets the cursor.
                    return;
                    }
                    
                // The cast holds because cbFilter is bound to the filters list of KeyValuePair
                // items.
                KeyValuePair<string, string> selected = (KeyValuePair<string, string>)cbFilter.SelectedItem;
                string filterKey = selected.Key;

                switch (filterKey)
                    {
                    case "Uncertain":
                        fixersToShow = fixers.Where(f => f.EmpComparisons.Any(u => u.ConflictType == GeoTaxCodeConflictType.ConflictedResult)).ToList();
                        break;
                    case "AllThatShouldBeUpdated":
                        fixersToShow = fixers.Where(f => f.EmpComparisons.Any(u => u.ConflictType != GeoTaxCodeConflictType.NoUpdate && u.ConflictType != GeoTaxCodeConflictType.BadAddress)).ToList();
                        break;
                    case "ExtraCodesThatShouldBeRemoved":
                        fixersToShow = fixers.Where(f => f.EmpComparisons.Any(u => u.ConflictType == GeoTaxCodeConflictType.ExtraCode)).ToList();
                        break;
                    case "MissingCodesThatShouldBeAdded":
                        fixersToShow = fixers.Where(f => f.EmpComparisons.Any(u => u.ConflictType == GeoTaxCodeConflictType.MissingCode)).ToList();
                        break;
                    case "IncorrectCodesThatShouldBeChanged":
                        fixersToShow = fixers.Where(f => f.EmpComparisons.Any(u => u.ConflictType == GeoTaxCodeConflictType.WrongCode)).ToList();
                        break;
                    case "AllGood":
                        fixersToShow = fixers.Where(f => !f.EmpComparisons.Any(u => u.ConflictType != GeoTaxCodeConflictType.NoUpdate)).ToList();
                        break;
                    case "Errors":
                        fixersToShow = fixers.Where(f => !string.IsNullOrWhiteSpace(f.WorkRecord.GeocodeErrorInformation)).ToList();
                        break;
                    case "All Alerted":
                        // Unlike "AllThatShouldBeUpdated", this filter also skips comparisons
                        // marked Ignored and ExtraNonGeocodeTaxCode, but keeps BadAddress.
                        fixersToShow = fixers.Where(f => f.EmpComparisons.Any(u => u.ConflictType != GeoTaxCodeConflictType.NoUpdate && !u.Ignored && u.ConflictType != GeoTaxCodeConflictType.ExtraNonGeocodeTaxCode)).ToList();
                        break;
                    case "All":
                        fixersToShow = fixers;
                        break;
                    }


                if (tbEmployeeAndEmpIDSearch.Text.Length > 0)
                    {
                    // Both sides are upper-cased, so the match ignores case. ToList builds a new
                    // list, so the "All" case never changes fixers itself.
                    fixersToShow = fixersToShow.Where(f => f.EmpNameAndEin.ToUpper().Contains(tbEmployeeAndEmpIDSearch.Text.ToString().ToUpper())).ToList();
                    }


                // Clearing only detaches the controls; the rows stay in fixers. The panel stays
                // hidden until the current page has been re-added.
                fpMain.Controls.Clear();
                fpMain.Visible = false;


                // Must run before the slice below, because it sets lastPage and sets currentPage
                // to 0 when there are no results.
                HandlePagingOptions(fixersToShow.Count);

                if (fixersToShow.Count <= numFixersPerPage) //Less than a full page of records, no pagination required.
                    {
                    foreach (GeoEmpFixRow control in fixersToShow)
                        {
                        fpMain.Controls.Add(control);
                        }
                    }
                else //Full page of records, add pagination that matches filter.
                    {
                    // With 20 per page and 45 results, page 2 adds indexes 20 to 39. Page 3 starts
                    // at 40 and stops at 44 through the break below, so it never indexes past the
                    // end.
                    for (int i = (currentPage - 1) * numFixersPerPage; i < (currentPage * numFixersPerPage); i++)
                        {
                        fpMain.Controls.Add(fixersToShow[i]);
                        if (fixersToShow.Count - 1 == i)
                            {
                            break;
                            }

                        }
                    }

                int ctrl = 0;
                foreach (GeoEmpFixRow fixer in fpMain.Controls.OfType<GeoEmpFixRow>())
                    {
                    // Colours alternate by position within the displayed page, so the shading
                    // restarts on every page.
                    fixer.BackColor = ctrl++ % 2 == 0 ? Color.White : Color.AliceBlue;
                    }
                fpMain.Visible = true;
                }
            catch (Exception Ex)
                {
                TheirCompanyLogger.For(null).LogFullEvent(null,
                    "ApplyUpdates",
                    TrackerVariables.MyTrackerID,
                    null,
                    EventInitiators.Person, "Unexpected overall error filtering tax updates.",
                    cbFilter.SelectedItem == null ? "Nothing Selected" : cbFilter.SelectedItem.ToString(),
                    EventReportVisibility.Hidden,
                    null,
                    Ex);

                VisualUtils.ShowError("Unexpected Error filtering tax updates.  Please contact Syvetix Support.", "Error");
                }
            finally
            {
                Cursor = Cursors.Default;
                }
            }

        private void llLastPage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
        // All four paging handlers pass null EventArgs so that cbFilter_SelectedIndexChanged keeps
        // the page they set. Previous and Next rely on link visibility to keep currentPage between
        // 1 and lastPage.
        currentPage = lastPage;
        cbFilter_SelectedIndexChanged(this, null);
        }

        private void llFirstPage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
        currentPage = 1;
        cbFilter_SelectedIndexChanged(this, null);
        }

        private void llPreviousPage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
        currentPage--;
        cbFilter_SelectedIndexChanged(this, null);
        }

        private void llNextPage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
        currentPage++;
        cbFilter_SelectedIndexChanged(this, null);
        }

        private void HandlePagingOptions(int totalResults)
        {
        //Calculate page numbers
        lastPage = 0;
        // Example: 45 results at 20 per page gives 2 full pages with a remainder of 5, so lastPage
        // is 3 and lastPageResults is 5. 40 results gives lastPage 2 and lastPageResults 20.
        int lastPageResults = 0; //Last page could have fewer results, this is how many are on the last page.
        if (totalResults > 0)
            {
            lastPage = totalResults / numFixersPerPage;
            lastPageResults = totalResults % numFixersPerPage;
            if (lastPageResults == 0) //no remainder
                {
                lastPageResults = numFixersPerPage; //Last page has a full page of records.
                }
            else
                {
                lastPage = lastPage + 1; //last page has fewer than a full page of records.
                }
            } 
        else
            {
            // With no results both currentPage and lastPage are 0. Every paging link is hidden,
            // and so is lCurrResults.
            currentPage = 0;
            }

        //Turn off links/display for specific pages
        llFirstPage.Visible = llPreviousPage.Visible = (currentPage > 1);
        // On a single page, currentPage 1 equals lastPage 1, so Next and Last stay hidden.
        llLastPage.Visible = llNextPage.Visible = !(currentPage == lastPage);
        lCurrResults.Visible = lastPage > 0;

        //Calculate the text for the previous page, next page and current results
        int startResults = ((currentPage - 1) * numFixersPerPage) + 1;
        int endResults = startResults + numFixersPerPage - 1;
        int startPrevious = startResults - numFixersPerPage;
        int endPrevious = endResults - numFixersPerPage;
        int startNext = startResults + numFixersPerPage;
        int endNext = endResults + numFixersPerPage;

        //if is last page, set results to number displayed on final page.
        if (currentPage == lastPage)
            {
            // On page 3 of 45 results, this gives 41 + 5 - 1 = 45.
            endResults = startResults + lastPageResults - 1;
            }

        //if is second-to-last page, set next number results to fewer than a full page, since on the last page.
        if (currentPage + 1 == lastPage)
            {
            endNext = startNext + lastPageResults - 1;
            }

        //Assign Link Text
        llPreviousPage.Text = String.Format(previousPageFormat, startPrevious, endPrevious);
        llNextPage.Text = String.Format(nextPageFormat, startNext, endNext);
        lCurrResults.Text = String.Format(currentlyShowingFormat, startResults, endResults);
        

        //Place elements in a horizontal row with a small bit of space between them
        Point nextLoc = new Point( (llPreviousPage.Location.X + llPreviousPage.Size.Width + 2), llPreviousPage.Location.Y);
        lCurrResults.Location = nextLoc;

        nextLoc = new Point((lCurrResults.Location.X + lCurrResults.Size.Width + 2), llPreviousPage.Location.Y);
        llNextPage.Location = nextLoc;
        
        nextLoc = new Point((llNextPage.Location.X + llNextPage.Size.Width + 1), llPreviousPage.Location.Y);
        llLastPage.Location = nextLoc;

        }
        private void tbEmployeeAndEmpIDSearch_TextChanged(object sender, EventArgs e)
            {
            // The italic "Search Employees" label sits over the text box and acts as a
            // placeholder, visible only while the box is empty.
            lblSearchEmployees.Visible = (string.IsNullOrEmpty(tbEmployeeAndEmpIDSearch.Text));

            // Restarting the timer on every keystroke delays filtering until typing pauses for one
            // timer interval.
            searchBoxtimer.Enabled = true;
            searchBoxtimer.Stop();
            searchBoxtimer.Start();
            }




        private void tbEmployeeAndEmpIDSearch_Click(object sender, EventArgs e)
            {
            // Also wired to the text box's DoubleClick event. It hides the placeholder label and
            // moves focus into the box.
            lblSearchEmployees.Visible = false;
            tbEmployeeAndEmpIDSearch.Focus();
            }

        private void searchBoxtimer_Tick(object sender, EventArgs e)
            {
            // The timer disables itself, so each pause in typing triggers one filter pass. That
            // pass goes back to page 1, because the result count may have changed.
            searchBoxtimer.Stop();
            searchBoxtimer.Enabled = false;

            currentPage = 1;
            FilterResults();
            }

        private void llRepairAll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
            {
            HandleRepairAllLinkWhenClicked();
            }

        private void lblSearchEmployees_Click(object sender, EventArgs e)
            {
            lblSearchEmployees.Visible = false;
            tbEmployeeAndEmpIDSearch.Focus();
            }

        private void tbEmployeeAndEmpIDSearch_Leave(object sender, EventArgs e)
            {
            // The placeholder comes back only when the box is left empty.
            if (string.IsNullOrEmpty(tbEmployeeAndEmpIDSearch.Text))
                {
                lblSearchEmployees.Visible = true;
                }
            }
        }
    }
