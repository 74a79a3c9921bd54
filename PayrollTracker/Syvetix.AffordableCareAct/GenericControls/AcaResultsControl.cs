using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Syvetix.Controls;

namespace Syvetix.AffordableCareAct.GenericControls
{
    /// <summary>
    /// A control that manages vertical lists of resulting information. T should be some sort of item that can expose information to the users. 
    /// For example, if you're searching for employees, T might be employee, and this control would hold a list of employees that met your search.
    /// </summary>
    public partial class AcaResultsControl<T> : UserControl
    {
        /// <summary>
        /// Keyed by each filterable sub-header's Tag; each list holds the selectable values for
        /// that column. Created fresh in InitializeGrid, so any method that reads it before
        /// InitializeGrid runs will fail on null.
        /// </summary>
        private Dictionary<string, List<FilterBoxValue>> selectedFilters;

        /// <summary>
        /// Called only by SetData when clearFilters is true, to fill the per-tag value lists from
        /// the new data.
        /// </summary>
        private Action<IEnumerable<T>, Dictionary<string, List<FilterBoxValue>>> _generateFilters;
        private Func<T, int, Control> _createEmployeeControl;
        private IEnumerable<T> _employees;
        /// <summary>
        /// Applied on every redraw and on filtered export; it receives the full data set and the
        /// current filter map, so paging happens after filtering.
        /// </summary>
        private Func<IEnumerable<T>, Dictionary<string, List<FilterBoxValue>>, IEnumerable<T>> filterEmployees;
        private Func<IEnumerable<T>, DataTable> convertResultsToDataTable;

        /// <summary>
        /// The number of items to show per page of results.
        /// </summary>
        public int PageSize { get; set; } = 20;

        // The current page we're on.
        private int currentPage = 1;

        /// <summary>
        /// Creates a new control that manages lists of instances of T.
        /// </summary>
        public AcaResultsControl()
        {
            InitializeComponent();

            // Docking the dismiss button to Fill only at run time keeps it from covering the
            // layout in the designer. It stays hidden until a filter header is clicked, then sits
            // behind the grid to catch clicks outside it.
            if (LicenseManager.UsageMode != LicenseUsageMode.Designtime)
                buttonFilterDismiss.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Creates a new control that manages lists of instances of T and initializes the grid.
        /// </summary>
        /// <param name="headers">The headers of the columns to show in the filter control.</param>
        /// <param name="filterCreationAction">An action that can take a list of the instances of T and create a Dictionary&lt;string, list&lt;FilterBoxValue&gt;&gt;.</param>
        /// <param name="filterResultsAction">A function that takes a list of the instances of T and a Dictionary&lt;string, list&lt;FilterBoxValue&gt;&gt; and returns the filtered list.</param>
        /// <param name="createEmployeeControl">A function that takes an instance of T and an integer and returns a control containing the data in the desired format. The integer is the current control count, which can be used to manage child colours.</param>
        /// <param name="exportConvertToDataTable">A function that takes a list of the instances of T and converts it to a DataTable for export purposes.</param>
        public AcaResultsControl(IEnumerable<TableCategoryHeader> headers, Action<IEnumerable<T>, Dictionary<string, List<FilterBoxValue>>> filterCreationAction, Func<IEnumerable<T>, Dictionary<string, List<FilterBoxValue>>, IEnumerable<T>> filterResultsAction, Func<T, int, Control> createEmployeeControl, Func<IEnumerable<T>, DataTable> exportConvertToDataTable) : this()
        {
            // The parameterless constructor has already run InitializeComponent, so the child
            // controls exist before the headers are built.
            InitializeGrid(headers, filterCreationAction, filterResultsAction, createEmployeeControl, exportConvertToDataTable);
        }

        /// <summary>
        /// This event will be fired when the results are filtered.
        /// </summary>
        public event EventHandler OnResultsFiltered;

        /// <summary>
        /// Indicates what page of results we're currently on.
        /// </summary>
        public int CurrentPage
        {
            // Reads never return less than 1, even if the field was set to 0. For example,
            // CalculateNumberOfPages with no results still leaves page 1.
            get { return currentPage < 1 ? 1 : currentPage; }
            private set { currentPage = value; }
        }

        /// <summary>
        /// Indicates the total number of pages of the current result set.
        /// </summary>
        public int NumberOfPages { get; private set; }

        /// <summary>
        /// Indicates the total number of results generated by the last search.
        /// </summary>
        public int TotalResults { get; private set; }

        /// <summary>
        /// If set, no search results will even be considered. Nothing will be returned. Mostly used
        /// as a way to hide results until the page needs to be shown for the first time.
        /// </summary>
        public bool ShowNoResults { get; set; }

        /// <summary>
        /// Creates the filter controls (in the table layout at the top of this control). Scales the width of the control to account 
        /// for larger screen sizes.
        /// </summary>
        /// <param name="headers">The list of sub-headers to create at the filter.</param>
        private void CreateHeaders(IEnumerable<TableCategoryHeader> headers)
        {
            // On screens narrower than 1300 pixels the control is fixed at 800 wide.
            // AddEmployeeToGrid then widens the body to 900 whenever the control is under 1000
            // wide.
            if (Screen.FromControl(this).Bounds.Width < 1300)
                this.Width = 800;
            
            tableLayoutFilters.Controls.Clear();
            // One column per sub-header across all categories. For example, categories with 3 and
            // 2 sub-headers give 5 columns. Each category label then spans its sub-headers'
            // columns.
            tableLayoutFilters.ColumnCount = headers.Select(d => d.SubHeaders.Count()).Sum();
            tableLayoutFilters.ColumnStyles.Clear();

            int index = 0;
            foreach (var cat in headers)
            {
                var categoryControl = cat.GenerateControl();
                // Category labels go in row 1 and their sub-headers in row 0, at the same starting
                // column.
                tableLayoutFilters.Controls.Add(categoryControl, index, 1);
                tableLayoutFilters.SetColumnSpan(categoryControl, cat.SubHeaders.Count());

                foreach (var sub in cat.SubHeaders)
                {
                    var subControl = sub.GenerateControl();

                    if (sub.IsFilterable)
                    {
                        // Only filterable tags get an entry. Filter_Clicked looks up the clicked
                        // control's Tag here, so a clickable header always has a list.
                        selectedFilters[sub.Tag] = new List<FilterBoxValue>();
                        subControl.Click += Filter_Clicked;
                    }

                    var columnStyle = new ColumnStyle(sub.FilterSizeType);
                    // A width is set only for non-AutoSize styles. For example, a Percent style
                    // with FilterWidth 25 gets 25 percent, and AutoSize ignores FilterWidth.
                    if (columnStyle.SizeType != SizeType.AutoSize)
                        columnStyle.Width = sub.FilterWidth;
                    tableLayoutFilters.ColumnStyles.Add(columnStyle);

                    tableLayoutFilters.Controls.Add(subControl, index, 0);

                    index++;
                }
            }
        }

        /// <summary>
        /// Initializes the results control so that it's ready to be used.
        /// </summary>
        /// <param name="headers">The headers of the columns to show in the filter control.</param>
        /// <param name="filterCreationAction">An action that can take a list of the instances of T and create a Dictionary&lt;string, list&lt;FilterBoxValue&gt;&gt;.</param>
        /// <param name="filterResultsAction">A function that takes a list of the instances of T and a Dictionary&lt;string, list&lt;FilterBoxValue&gt;&gt; and returns the filtered list.</param>
        /// <param name="createEmployeeControl">A function that takes an instance of T and an integer and returns a control containing the data in the desired format. The integer is the current control count, which can be used to manage child colours.</param>
        /// <param name="exportConvertToDataTable">A function that takes a list of the instances of T and converts it to a DataTable for export purposes.</param>
        public void InitializeGrid(IEnumerable<TableCategoryHeader> headers, Action<IEnumerable<T>, Dictionary<string, List<FilterBoxValue>>> filterCreationAction, Func<IEnumerable<T>, Dictionary<string, List<FilterBoxValue>>, IEnumerable<T>> filterResultsAction, Func<T, int, Control> createEmployeeControl, Func<IEnumerable<T>, DataTable> exportConvertToDataTable)
        {
            // Rebuilt before CreateHeaders, because CreateHeaders adds the tag entries to this
            // dictionary.
            selectedFilters = new Dictionary<string, List<FilterBoxValue>>();

            CreateHeaders(headers);

            _generateFilters = filterCreationAction;
            _createEmployeeControl = createEmployeeControl;
            filterEmployees = filterResultsAction;
            convertResultsToDataTable = exportConvertToDataTable;
        }

        /// <summary>
        /// Reset all of the selected filters back to their default status (all selected) and then filters based on that reset.
        /// </summary>
        public void ResetFilters()
        {
            InternalResetFilters();
            CurrentPage = 1;
            FilterResults();
        }

        /// <summary>
        /// Does the actual work of resetting the filter list back to all selected.
        /// </summary>
        private void InternalResetFilters()
        {
            foreach (var item in selectedFilters)
            {
                // Clearing IsSelected is what this control treats as "all selected", per the
                // summaries of ResetFilters and SetFilters.
                foreach (var list in item.Value)
                    list.IsSelected = false;
            }
        }

        /// <summary>
        /// Runs a given action that is presumably designed to set all of the filters to something particular. The filters will be
        /// reset to all selected, then the given action will run, then the filtering will be performed.
        /// </summary>
        /// <param name="setFilterAction">Action to run that will set the filters to a particular desired state.</param>
        protected void SetFilters(Action<Dictionary<string, List<FilterBoxValue>>> setFilterAction)
        {
            InternalResetFilters();
            // Assigned directly, not through the property. The effect is the same, because
            // FilterResults re-clamps the page.
            currentPage = 1;
            setFilterAction(selectedFilters);
            FilterResults();
        }

        /// <summary>
        /// Moves to a desired page of results, if possible.
        /// </summary>
        /// <param name="navigation">The navigation option to choose.</param>
        public void ChangePage(PageNavigation navigation)
        {
            switch (navigation)
            {
                case PageNavigation.FirstPage:
                    CurrentPage = 1;
                    break;
                case PageNavigation.PreviousPage:
                    // Guard clauses return early without a redraw when the move is not possible.
                    // NumberOfPages is at least 1 once FilterResults has run.
                    if (CurrentPage == 1)
                        return;
                    CurrentPage--;
                    break;
                case PageNavigation.NextPage:
                    if (CurrentPage == NumberOfPages)
                        return;
                    CurrentPage++;
                    break;
                case PageNavigation.LastPage:
                    if (CurrentPage == NumberOfPages)
                        return;
                    CurrentPage = NumberOfPages;
                    break;
                default:
                    // Any other enum value is rejected rather than silently ignored.
                    throw new NotSupportedException("Page navigation option " + navigation.ToString() + " is not supported by this control.");
            }
            FilterResults();
        }

        /// <summary>
        /// Sets the list of employees that the results will be generated on.
        /// </summary>
        /// <param name="employees">The instances of T that we're going to work with.</param>
        /// <param name="clearFilters">Whether or not to clear all filter item lists of their previous states. Intended to be TRUE in most cases.</param>
        public void SetData(IEnumerable<T> employees, bool clearFilters = true)
        {
            _employees = employees;

            if (clearFilters)
            {
                // The lists are emptied in place rather than replaced, so the dictionary keeps its
                // keys and the filter grid can still bind to them.
                foreach (var item in selectedFilters)
                    item.Value.Clear();

                _generateFilters(_employees, selectedFilters);
            }

            // New data always starts on page 1, even when the old filters are kept.
            CurrentPage = 1;
            FilterResults();
        }

        /// <summary>
        /// Fires when the filter options are opened.
        /// </summary>
        public event EventHandler OnFilterOpen;

        /// <summary>
        /// Fires when the filter options are closed.
        /// </summary>
        public event EventHandler OnFilterClosed;

        /// <summary>
        /// <para>Opens the selected filter window and populates it with the selectable options.</para>
        /// <para>Acts as an event for all of the tagged objects.</para>
        /// </summary>
        /// <param name="sender">The control that was clicked.</param>
        /// <param name="e">EventArgs params.</param>
        private void Filter_Clicked(object sender, EventArgs e)
        {
            // Make sure we set the grid to not visible so that it doesn't mess up the new width calculations.
            buttonFilterDismiss.Visible = false;
            // Hidden before repositioning; the width calculations below depend on the grid's
            // current state.
            filterGrid.Visible = false;

            // Get the appropriate values.
            var control = sender as Control;
            // Assumes the sender's Tag is a string key registered in CreateHeaders. Any other tag
            // throws here.
            string tag = (string)control.Tag;

            // Reset the grid.
            filterGrid.ResetGrid();
            // The grid edits the stored list itself, so selections made in the grid change
            // selectedFilters directly.
            filterGrid.FilterValues = selectedFilters[tag];
            buttonFilterDismiss.Visible = true;
            buttonFilterDismiss.BringToFront();

            // Set grid location.
            int left = control.Left + filterGrid.Width > this.Right ? control.Right - filterGrid.Width : control.Left;
            // Placed just below the clicked header, which is in row 0 of the filter table.
            filterGrid.Location = new Point(left, tableLayoutFilters.Top + control.Height);

            // Set it visible, bring to focus.
            filterGrid.Visible = true;
            filterGrid.BringToFront();
            filterGrid.Focus();

            // On focus off, hide grid.
            filterGrid.LostFocus += filterGrid_Leave;

            // Fire the event.
            OnFilterOpen?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// If the filter grid is exited, handle an event.
        /// </summary>
        /// <param name="sender">The sender of the event.</param>
        /// <param name="e">EventArgs params.</param>
        private void filterGrid_Leave(object sender, EventArgs e)
        {
            // If the filter grid is going to focus, we need to NOT let this run.
            if (filterGrid.ContainsFocus)
                return;

            // Make sure we end edit mode to commit the final edited value.
            filterGrid.CommitEdit(DataGridViewDataErrorContexts.Commit);

            // Reset the filter grid.
            filterGrid.Visible = false;
            filterGrid.LostFocus -= filterGrid_Leave;
            filterGrid.StopFilterTimer();
            buttonFilterDismiss.Visible = false;

            // Run the event.
            OnFilterClosed?.Invoke(this, EventArgs.Empty);

            // Regenerate results.
            ShowNoResults = false;
            CurrentPage = 1;
            FilterResults();
        }

        /// <summary>
        /// Filters the list of employees based upon the selected filters and displays the results.
        /// </summary>
        protected void FilterResults()
        {
            // Requires a Parent; calling this before the control is placed in a container throws.
            this.Parent.Cursor = Cursors.WaitCursor;
            flowLayoutBody.SuspendLayout();
            flowLayoutBody.Controls.Clear();
            flowLayoutBody.Width = Width;
            // Leaves 30 pixels below the list, since the body is sized from the control's full
            // height.
            flowLayoutBody.Height = Height - 30;

            // When ShowNoResults is set, the filter callback is skipped entirely and zero pages of
            // content are shown.
            var emps = ShowNoResults ? new List<T>() : filterEmployees(_employees, selectedFilters);
            var count = emps.Count();
            // Runs before paging so CurrentPage is clamped to the new page count before Skip uses
            // it.
            CalculateNumberOfPages(count);

            if (count <= PageSize)
            {
                foreach (var employee in emps)
                    AddEmployeeToGrid(employee);
            }
            else
            {
                // Do specific pagination if we have more results than what fits on a page.
                foreach (var employee in emps.Skip((CurrentPage - 1) * PageSize).Take(PageSize))
                    AddEmployeeToGrid(employee);
            }

            if (flowLayoutBody.VerticalScroll.Visible)
                flowLayoutBody.AutoScrollPosition = new Point(0, 0);

            flowLayoutBody.ResumeLayout();
            this.Parent.Cursor = Cursors.Default;

            // Fire the OnResultsFiltered event.
            OnResultsFiltered?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Takes the given employee and adds it to the result control container.
        /// </summary>
        /// <param name="employee">The item to add to the results.</param>
        private void AddEmployeeToGrid(T employee)
        {
            // The current child count is passed so the callback can alternate row colours; it
            // counts from 0 on each page.
            var employeeControl = _createEmployeeControl(employee, flowLayoutBody.Controls.Count);
            if (this.Width < 1000)
                flowLayoutBody.Width = 900;

            // Subtract 10 from appropriately-sized controls to account for the flowlayout's new 10px margin.
            employeeControl.Width = flowLayoutBody.Width - 10;
            flowLayoutBody.Controls.Add(employeeControl);
        }

        /// <summary>
        /// Exports the list of employees to an Excel spreadsheet.
        /// </summary>
        /// <param name="fileName">The desired filename.</param>
        /// <param name="title">The title for the generated report (appears at the top of the spreadsheet).</param>
        /// <param name="description">The description for the generated report (appears at the second line of the spreadsheet).</param>
        public void ExportResults(string fileName, string title, string description, bool onlyFilteredResults = true)
        {
            // With onlyFilteredResults, the filtered set is exported across all pages, not just
            // the visible one.
            var results = onlyFilteredResults ? filterEmployees(_employees, selectedFilters) : _employees;

            var convertedResults = convertResultsToDataTable(results);
            SqlUtils.WriteTableToExcel(convertedResults, fileName, title, description);
        }

        /// <summary>
        /// Determines the total number of pages of results on the current result set.
        /// </summary>
        /// <param name="totalResults">The total list of results on the current result set.</param>
        private void CalculateNumberOfPages(int totalResults)
        {
            // Pages are the ceiling of results over PageSize, with a minimum of 1. For example, 45
            // results at 20 per page give 2 whole pages plus 1 for the remainder of 5, so 3 pages.
            // PageSize must be non-zero or the division throws.
            NumberOfPages = 1;
            int remainder = 0;
            TotalResults = totalResults;

            if (totalResults > 0)
            {
                // Get number of whole pages. Set number of pages to be number of whole pages.
                NumberOfPages = totalResults / PageSize;

                // Get the remainder of items.
                remainder = totalResults % PageSize;

                // If we have less than one full page of results, make sure we're on the first page.
                if (NumberOfPages == 0 && remainder != 0)
                    CurrentPage = 1;

                // If we've got a remainder, we have more pages then the whole number indicated.
                if (remainder != 0)
                    NumberOfPages++;
            }
            else
            {
                // Make sure we're back to the first page when we don't have any results.
                CurrentPage = 1;
            }

            // If we're currently on a page higher than the number of pages we now have...
            if (CurrentPage > NumberOfPages)
                CurrentPage = NumberOfPages;
        }

        /// <summary>
        /// <para>Generates an excel report based upon a custom filter function that you pass in. Does not honour filters!!</para>
        /// <para><strong>This method will not save any excel file. This is intended to be used in conjunction with a report generation function that will already provide a dialog to the user.</strong></para>
        /// </summary>
        /// <param name="fileName">The name of the generated excel file.</param>
        /// <param name="title">The title of the report.</param>
        /// <param name="description">The description of the report.</param>
        /// <param name="manualFilterFunction">The function used to filter the list of employees (T). Does not account for the custom filter controls on the results page.</param>
        protected void ExportCustomResults(string fileName, string title, string description, Func<IEnumerable<T>, IEnumerable<T>> manualFilterFunction)
        {
            // The filter controls are ignored; only the supplied function decides which rows are
            // exported.
            var results = manualFilterFunction(_employees);
            var convertedResults = convertResultsToDataTable(results);
            SqlUtils.WriteTableToExcel(convertedResults, fileName, title, description);
        }
    }
}
